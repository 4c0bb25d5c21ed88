/*
 * Byte-sized key exchange mode; no member is 0, so a default value has no name.
 */
namespace drabedex
{
	internal enum KeyExchangeMode : byte
	{
		Psk = 1,
		PskDhe = 2,
		Full = 3,
	}
}
