/*
 * Sequence number that can be advanced, with Increment returning a ulong.
 */
namespace drabedex
{
	internal interface ISequenceNumberSource : ISequenceNumber
	{
		ulong Increment();
	}
}
