/*
 * How to shut down: not at all, gracefully, or by aborting.
 */
namespace drabedex
{
	internal enum ShutdownMode
	{
		None = 0,
		Graceful = 1,
		Abort = 2,
	}
}
