/*
 * Byte-sized compression choice: none or zlib.
 */
namespace drabedex
{
	internal enum Compression : byte
	{
		None = 0,
		Zlib = 1,
	}
}
