using System;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	/// The server's certificate chain to decide on: a handler calls Accept to go on, or Reject.
	/// </summary>
	public class SslCertificateValidationEventArgs : EventArgs
	{
		internal SslCertificateValidationEventArgs(CertificateChain certificateChain, string serverName)
		{
			CertificateChain = certificateChain;
			ServerName = serverName;
		}

		public CertificateChain CertificateChain { get; }

		/// <summary>
		/// The name of the server the connection is made to.
		/// </summary>
		public string ServerName { get; }

		internal bool IsAccepted { get; private set; }

		public void Accept()
		{
			IsAccepted = true;
		}

		public void Reject()
		{
			IsAccepted = false;
		}
	}
}
