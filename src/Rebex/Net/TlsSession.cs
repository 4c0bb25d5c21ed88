namespace Rebex.Net
{
	/// <summary>
	/// A TLS session: the record of the server and its certificate that the session caches keep.
	/// A later connection that negotiates with the same server and certificate keeps it cached.
	/// </summary>
	public class TlsSession
	{
		internal TlsSession(string serverName, string certificateHash)
		{
			ServerName = serverName;
			CertificateHash = certificateHash;
		}

		internal string ServerName { get; }

		internal string CertificateHash { get; }
	}
}
