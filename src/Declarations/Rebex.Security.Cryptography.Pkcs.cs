// Empty declarations of the types that only the unused internal interfaces and enums name.
namespace Rebex.Security.Cryptography.Pkcs
{
	internal class PrivateKeyInfo { }

	internal class PublicKeyInfo { }
}
