using System.Security.Authentication;

namespace Rebex.Net
{
	/// <summary>
	/// The protocol and cipher suite of a TLS connection.
	/// </summary>
	public class TlsCipher
	{
		/// <summary>
		/// Reported for a connection whose TLS layer does not tell its cipher.
		/// </summary>
		internal static readonly TlsCipher ajkjv = new TlsCipher(SslProtocols.None, default(System.Net.Security.TlsCipherSuite));

		internal TlsCipher(SslProtocols protocol, System.Net.Security.TlsCipherSuite cipherSuite)
		{
			Protocol = protocol;
			CipherSuite = cipherSuite;
		}

		public SslProtocols Protocol { get; }

		public System.Net.Security.TlsCipherSuite CipherSuite { get; }

		public override string ToString()
		{
			return TextUtils.Format("{0}, {1}", Protocol, CipherSuite);
		}
	}
}
