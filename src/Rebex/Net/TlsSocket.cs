/*
 * Wraps a connected ISocket in TLS using SslStream. Connect, or a call to Negotiate once the inner
 * socket is connected, runs the handshake with the options in Parameters, so Parameters must be
 * set first. The certificate callbacks defer to the verifier and request handler in Parameters.
 * After the handshake, Cipher and Session describe the connection, and Send and Receive go through
 * the SslStream that Negotiate created.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Rebex.Internal;
using Rebex.Net.Internal;
using Rebex.Security.Certificates;

namespace Rebex.Net
{
	/// <summary>
	/// An ISocket that runs TLS, through the framework's SslStream, over another ISocket.
	/// </summary>
	internal sealed class TlsSocket : ISocket
	{
		/// <summary>
		/// Shared by all instances and incremented atomically, so each socket gets a distinct
		/// number in its log context.
		/// </summary>
		private static int nextInstanceId;

		private readonly ISocket socket;
		private readonly SslProtocols protocols;
		private readonly Context context;
		private SslStream stream;

		private TlsSocket(ISocket socket, SslProtocols protocols)
		{
			this.socket = socket;
			this.protocols = protocols;
			// The lambda reads LogWriter at log time, so a writer assigned after construction is
			// still used.
			context = new Context(() => LogWriter, GetType(), Interlocked.Increment(ref nextInstanceId));
		}

		/// <summary>
		/// A TLS socket over the connected socket, allowing the given protocol versions (None: the
		/// framework's choice).
		/// </summary>
		public static TlsSocket klcwd(ISocket socket, SslProtocols protocols)
		{
			return new TlsSocket(socket, protocols);
		}

		public int Timeout
		{
			get { return socket.Timeout; }
			set { socket.Timeout = value; }
		}

		public ILogWriter LogWriter { get; set; }

		public TlsParameters Parameters { get; set; }

		public TlsSession Session { get; private set; }

		public TlsCipher Cipher { get; private set; }

		public EndPoint RemoteEndPoint
		{
			get { return socket.RemoteEndPoint; }
		}

		public void Connect(string serverName, int serverPort)
		{
			socket.Connect(serverName, serverPort);
			Negotiate();
		}

		/// <summary>
		/// Runs the handshake with the Parameters.
		/// </summary>
		public void Negotiate()
		{
			// A new SslStream is created on each call; false means disposing it also disposes the
			// SocketStream, and socket errors pass through unchanged because the wrap returns the
			// exception itself.
			stream = new SslStream(new SocketStream(socket, ex => ex), false);
			// If CertificateVerifier returns false, AuthenticateAsClient fails the handshake with
			// an exception.
			var options = new SslClientAuthenticationOptions
			{
				TargetHost = Parameters.ServerName,
				EnabledSslProtocols = protocols,
				ApplicationProtocols = Parameters.ApplicationProtocols,
				RemoteCertificateValidationCallback = (sender, certificate, chain, errors) => Parameters.CertificateVerifier(GetChain(certificate, chain), errors),
				LocalCertificateSelectionCallback = (sender, host, localCertificates, remoteCertificate, acceptableIssuers) =>
				{
					var handler = Parameters.CertificateRequestHandler;
					// With no handler, or a handler that returns null, no client certificate is
					// sent.
					var answer = handler != null ? handler.Request(acceptableIssuers) : null;
					return answer != null ? answer.X509 : null;
				},
			};
			stream.AuthenticateAsClient(options);

			Cipher = new TlsCipher(stream.SslProtocol, stream.NegotiatedCipherSuite);
			var certificateHash = stream.RemoteCertificate != null ? stream.RemoteCertificate.GetCertHashString() : null;
			var offered = Parameters.Session;
			// The offered session is kept only when both the server name and the certificate hash
			// match; for example, a reconnect to the same host whose certificate changed gets a
			// new session.
			if (offered != null && offered.ServerName == Parameters.ServerName && offered.CertificateHash == certificateHash)
			{
				Session = offered;
				ContextLogger.Log(context, LogLevel.Info, "TLS", "Negotiated {0}; the offered session matched and stays cached.", Cipher);
			}
			else
			{
				Session = new TlsSession(Parameters.ServerName, certificateHash);
				ContextLogger.Log(context, LogLevel.Info, "TLS", "Negotiated {0}; new session.", Cipher);
			}
		}

		private static CertificateChain GetChain(X509Certificate certificate, X509Chain chain)
		{
			var certificates = new List<Certificate>();
			// The built chain is used when it has elements; otherwise the result holds only the
			// server certificate, or is empty when there is none.
			if (chain != null && chain.ChainElements.Count > 0)
			{
				foreach (var element in chain.ChainElements)
				{
					certificates.Add(new Certificate(new X509Certificate2(element.Certificate)));
				}
			}
			else if (certificate != null)
			{
				certificates.Add(new Certificate(new X509Certificate2(certificate)));
			}
			return new CertificateChain(certificates);
		}

		public int Send(byte[] buffer, int offset, int count)
		{
			stream.Write(buffer, offset, count);
			// Write sends the whole buffer or throws, so count is returned as the number sent.
			return count;
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			return stream.Read(buffer, offset, count);
		}

		public void Close()
		{
			// The socket goes first, so that a read blocked in the TLS layer ends.
			socket.Close();
			// Null when Negotiate never ran.
			if (stream != null)
				stream.Dispose();
		}
	}
}
