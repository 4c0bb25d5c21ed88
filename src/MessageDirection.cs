/*
 * Whether a message is a request (1) or a response (2); no member is 0.
 */
namespace drabedex
{
	internal enum MessageDirection
	{
		Request = 1,
		Response = 2,
	}
}
