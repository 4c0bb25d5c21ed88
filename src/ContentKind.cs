/*
 * Byte-sized marker telling whether content is absent, plain or encrypted.
 */
namespace drabedex
{
	internal enum ContentKind : byte
	{
		None = 0,
		Plain = 1,
		Encrypted = 2,
	}
}
