/*
 * Two-byte TLS signature scheme codes stored as ushort.
 */
namespace drabedex
{
	internal enum TlsSignatureScheme : ushort
	{
		None = 0,
		/// <summary>
		/// The older codes put the hash in the high byte and the signature in the low byte: 1025 is
		/// 0x0401 and 1539 is 0x0603, with RSA ending in 01 and ECDSA in 03.
		/// </summary>
		RsaPkcs1Sha256 = 1025,
		RsaPkcs1Sha384 = 1281,
		RsaPkcs1Sha512 = 1537,
		EcdsaSecp256r1Sha256 = 1027,
		EcdsaSecp384r1Sha384 = 1283,
		EcdsaSecp521r1Sha512 = 1539,
		/// <summary>
		/// Codes from 2052 (0x0804) to 2059 (0x080B) all share the 0x08 high byte.
		/// </summary>
		RsaPssRsaeSha256 = 2052,
		RsaPssRsaeSha384 = 2053,
		RsaPssRsaeSha512 = 2054,
		Ed25519 = 2055,
		Ed448 = 2056,
		RsaPssPssSha256 = 2057,
		RsaPssPssSha384 = 2058,
		RsaPssPssSha512 = 2059,
		RsaPkcs1Sha1 = 513,
		EcdsaSha1 = 515,
	}
}
