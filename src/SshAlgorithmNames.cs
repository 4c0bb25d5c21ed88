/*
 * SSH algorithm name strings for ECDSA and ECDH curve variants, Ed25519, Curve25519, RSA, DSA and
 * X.509 host keys, together with the short parts these names are made from.
 */
namespace drabedex
{
	internal static class SshAlgorithmNames
	{
		/// <summary>
		/// The prefixes end with the separator, so EcdsaPrefix + Sha2 + Separator + "nistp256"
		/// gives "ecdsa-sha2-nistp256", the value of EcdsaNistP256.
		/// </summary>
		public const string EcdsaPrefix = "ecdsa-";

		public const string EcdsaNistP256 = "ecdsa-sha2-nistp256";

		public const string EcdsaNistP384 = "ecdsa-sha2-nistp384";

		public const string EcdsaNistP521 = "ecdsa-sha2-nistp521";

		public const string EcdsaBrainpoolP256R1 = "ecdsa-sha2-brainpoolp256r1";

		public const string EcdsaBrainpoolP384R1 = "ecdsa-sha2-brainpoolp384r1";

		public const string EcdsaBrainpoolP512R1 = "ecdsa-sha2-brainpoolp512r1";

		public const string EcdsaSecp256K1 = "ecdsa-sha2-secp256k1";

		/// <summary>
		/// Names secp256k1 by its object identifier instead of its curve name; the ECDH list holds
		/// the same pair.
		/// </summary>
		public const string EcdsaSecp256K1Oid = "ecdsa-sha2-1.3.132.0.10";

		public const string EcdsaCurve25519 = "ecdsa-sha2-curve25519";

		public const string EcdhPrefix = "ecdh-";

		public const string EcdhNistP256 = "ecdh-sha2-nistp256";

		public const string EcdhNistP384 = "ecdh-sha2-nistp384";

		public const string EcdhNistP521 = "ecdh-sha2-nistp521";

		public const string EcdhBrainpoolP256R1 = "ecdh-sha2-brainpoolp256r1";

		public const string EcdhBrainpoolP384R1 = "ecdh-sha2-brainpoolp384r1";

		public const string EcdhBrainpoolP512R1 = "ecdh-sha2-brainpoolp512r1";

		public const string EcdhSecp256K1 = "ecdh-sha2-secp256k1";

		public const string EcdhSecp256K1Oid = "ecdh-sha2-1.3.132.0.10";

		public const string EcdhCurve25519 = "ecdh-sha2-curve25519";

		/// <summary>
		/// Host key and key exchange names that fall outside the ecdsa- and ecdh- prefixes.
		/// </summary>
		public const string SshEd25519 = "ssh-ed25519";

		public const string Curve25519Sha256 = "curve25519-sha256";

		public const string SshDss = "ssh-dss";

		public const string SshRsa = "ssh-rsa";

		public const string Ed25519Sha512 = "ed25519-sha512";

		/// <summary>
		/// Short parts that appear inside composed names, such as sha2 in ecdh-sha2-nistp256.
		/// </summary>
		public const string Rsa = "rsa";

		public const string Dsa = "dsa";

		public const string DiffieHellman = "dh";

		public const string Sha2 = "sha2";

		public const string Separator = "-";

		/// <summary>
		/// Names for X.509 certificate-based host keys.
		/// </summary>
		public const string X509SignDss = "x509v3-sign-dss";

		public const string X509SignRsa = "x509v3-sign-rsa";
	}
}
