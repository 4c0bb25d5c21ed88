/*
 * Two-byte TLS named group codes: 23 to 30 are elliptic curves, and 256 to 260 (0x0100 to 0x0104)
 * are finite-field groups.
 */
namespace drabedex
{
	internal enum TlsNamedGroup : ushort
	{
		None = 0,
		Secp256r1 = 23,
		Secp384r1 = 24,
		Secp521r1 = 25,
		X25519 = 29,
		X448 = 30,
		Ffdhe2048 = 256,
		Ffdhe3072 = 257,
		Ffdhe4096 = 258,
		Ffdhe6144 = 259,
		Ffdhe8192 = 260,
	}
}
