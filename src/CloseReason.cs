/*
 * Why a connection closed: locally, by the remote side, or through an error.
 */
namespace drabedex
{
	internal enum CloseReason
	{
		None = 0,
		Local = 1,
		Remote = 2,
		Error = 3,
	}
}
