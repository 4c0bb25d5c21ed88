/*
 * Lowercase elliptic-curve name strings used in key exchange and signatures.
 */
namespace drabedex
{
	internal static class CurveNames
	{
		public const string None = "none";

		public const string NistP256 = "nistp256";

		public const string NistP384 = "nistp384";

		public const string NistP521 = "nistp521";

		public const string BrainpoolP256R1 = "brainpoolp256r1";

		public const string BrainpoolP384R1 = "brainpoolp384r1";

		public const string BrainpoolP512R1 = "brainpoolp512r1";

		public const string Secp256K1 = "secp256k1";

		/// <summary>
		/// secp256r1 and nistp256 are two names for one curve, as are the 384 and 521 pairs, so the
		/// same curve has two strings here.
		/// </summary>
		public const string Secp256R1 = "secp256r1";

		public const string Secp384R1 = "secp384r1";

		public const string Secp521R1 = "secp521r1";

		/// <summary>
		/// curve25519 and x25519 both name the key-agreement curve, while ed25519 names the
		/// signature scheme built on its Edwards form.
		/// </summary>
		public const string Curve25519 = "curve25519";

		public const string X25519 = "x25519";

		public const string Ed25519 = "ed25519";
	}
}
