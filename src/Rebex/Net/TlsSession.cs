namespace Rebex.Net
{
	/// <summary>
	/// A negotiated TLS session: the server it was made with and that server's certificate. The
	/// framework resumes sessions on its own; this one is kept in the session caches, and a later
	/// connection that negotiates with the same server and certificate goes on with it.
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
