using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// An X.509 certificate.
	/// </summary>
	public class Certificate
	{
		internal Certificate(X509Certificate2 certificate)
		{
			X509 = certificate;
		}

		internal X509Certificate2 X509 { get; }

		/// <summary>
		/// The subject's distinguished name, e.g. "CN=localhost".
		/// </summary>
		public string Subject
		{
			get { return X509.Subject; }
		}
	}

	/// <summary>
	/// A certificate chain, from the end-entity certificate up.
	/// </summary>
	public class CertificateChain : ReadOnlyCollection<Certificate>
	{
		internal CertificateChain(IList<Certificate> certificates)
			: base(certificates)
		{
		}
	}

	internal class CertificateCollection : Collection<Certificate>
	{
	}
}
