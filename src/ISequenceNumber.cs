/*
 * Read-only view of a ulong sequence number.
 */
namespace drabedex
{
	internal interface ISequenceNumber
	{
		ulong SequenceNumber { get; }
	}
}
