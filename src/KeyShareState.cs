/*
 * Byte-sized progress of a key share: none, pending or completed.
 */
namespace drabedex
{
	internal enum KeyShareState : byte
	{
		None = 0,
		Pending = 1,
		Completed = 2,
	}
}
