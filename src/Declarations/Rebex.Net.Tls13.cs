// Empty declarations of the types that only the unused internal interfaces and enums name.
namespace Rebex.Net.Tls13
{
	internal enum StandardCipherSuite { }
}
