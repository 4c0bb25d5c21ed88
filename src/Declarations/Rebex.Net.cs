// Empty declarations of the types that only the unused internal interfaces and enums name.
namespace Rebex.Net
{
	internal enum SshOptions { }

	internal enum SshChannelExtendedDataMode { }

	internal enum SshAuthenticationAgentType { }

	internal enum SshHostKeyAlgorithm { }

	internal enum TlsVersion { }

	internal enum TlsCertificateAcceptance { }

	internal class SshFingerprint { }

	internal class SslSettings { }
}
