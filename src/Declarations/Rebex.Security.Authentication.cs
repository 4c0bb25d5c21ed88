// Empty declarations of the types that only the unused internal interfaces and enums name.
namespace Rebex.Security.Authentication
{
	internal class ChannelBinding { }

	internal enum ChannelBindingType { }
}
