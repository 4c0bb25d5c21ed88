/*
 * Two-byte version codes with major 3 in the high byte, so 771 is 0x0303, which is TLS 1.2.
 */
namespace drabedex
{
	internal enum TlsProtocolVersion : ushort
	{
		None = 0,
		Tls10 = 769,
		Tls11 = 770,
		Tls12 = 771,
		Tls13 = 772,
	}
}
