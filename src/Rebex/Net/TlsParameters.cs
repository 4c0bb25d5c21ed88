using System;
using System.Collections.Generic;
using System.Net.Security;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	/// Chooses the client certificate to answer a server's request for one with; null sends none.
	/// </summary>
	internal interface ICertificateRequestHandler
	{
		Certificate Request(string[] acceptableIssuers);
	}

	/// <summary>
	/// What a TLS negotiation is made with.
	/// </summary>
	internal sealed class TlsParameters
	{
		public string ServerName { get; set; }

		/// <summary>
		/// Decides on the server's certificate chain, given the framework's own findings; false
		/// refuses it.
		/// </summary>
		public Func<CertificateChain, SslPolicyErrors, bool> CertificateVerifier { get; set; }

		public ICertificateRequestHandler CertificateRequestHandler { get; set; }

		/// <summary>
		/// The session offered to go on with; null for none.
		/// </summary>
		public TlsSession Session { get; set; }

		public List<SslApplicationProtocol> ApplicationProtocols { get; private set; }

		public void SetApplicationLayerProtocols(string[] protocols)
		{
			ApplicationProtocols = new List<SslApplicationProtocol>();
			foreach (var protocol in protocols)
			{
				ApplicationProtocols.Add(new SslApplicationProtocol(protocol));
			}
		}
	}
}
