// Empty declarations of the types that only the unused internal interfaces and enums name.
namespace Rebex.Security.Cryptography
{
	internal class AsymmetricKeyAlgorithm { }

	internal enum AsymmetricKeyAlgorithmId { }

	internal enum SymmetricKeyAlgorithmId { }

	internal class KeyMaterialDeriver { }
}
