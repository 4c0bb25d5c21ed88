// Empty declarations of the types that only the unused internal interfaces and enums name.
namespace Rebex.Security.Certificates
{
	internal class DistinguishedName { }
}
