using System;
using System.Net.Security;
using System.Security.Authentication;

namespace Rebex.Net
{
	/// <summary>
	/// Settings of the HTTP and HTTPS connections.
	/// </summary>
	public class HttpSettings
	{
		/// <summary>
		/// Gives each connection's socket 4 MiB send and receive buffers.
		/// </summary>
		public bool UseLargeBuffers { get; set; }

		/// <summary>
		/// The TLS session offered to a server that no cached session is known for.
		/// </summary>
		public TlsSession SslSession { get; set; }

		/// <summary>
		/// The TLS protocol versions allowed; None lets the framework choose.
		/// </summary>
		internal SslProtocols zyuop { get; set; }

		/// <summary>
		/// Fills the TLS parameters (new ones when null) for a connection to host: its server name,
		/// and the creator's ValidatingCertificate handlers; a certificate that they reject ends
		/// the handshake with the exception that reject makes.
		/// </summary>
		internal TlsParameters fsjsn(TlsParameters parameters, HttpRequestCreator creator, string host, Func<string, Exception> reject)
		{
			parameters = parameters ?? new TlsParameters();
			parameters.ServerName = host;

			var handlers = creator.ValidatingCertificateHandlers;
			parameters.CertificateVerifier = (chain, errors) =>
			{
				// With no handler, the framework's own validation decides.
				if (handlers == null)
					return errors == SslPolicyErrors.None;

				var e = new SslCertificateValidationEventArgs(chain, host);
				handlers(creator, e);
				if (!e.IsAccepted)
					throw reject(TextUtils.Format("The server certificate of '{0}' was rejected by the verifier.", host));
				return true;
			};
			return parameters;
		}
	}
}
