/*
 * Stream direction: read (1) or write (2), with no member at 0.
 */
namespace drabedex
{
	internal enum StreamDirection
	{
		Read = 1,
		Write = 2,
	}
}
