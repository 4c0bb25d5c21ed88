/*
 * Checks HTTPS through a TLS RawServer whose self-signed certificate the client must accept in
 * ValidatingCertificate. HttpsServer answers with the method, body and negotiated ALPN protocol
 * joined by colons, so one string shows what arrived and how. CreatorClient hands a chosen
 * HttpRequestCreator to WebClient, so a test can inspect the creator after the client has used it.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Rebex.Net;
using Xunit;
using WebClient = Rebex.Net.WebClient;

namespace Http.Tests
{
	[Collection("WebRequest registration")]
	public class HttpsTests
	{
		/// <summary>
		/// Created once and shared by every server in this class.
		/// </summary>
		private static readonly X509Certificate2 Certificate = RawServer.CreateCertificate();

		private sealed class CreatorClient : WebClient
		{
			public CreatorClient(HttpRequestCreator creator)
				: base(creator)
			{
			}
		}

		/// <summary>
		/// An HTTPS server that answers each request with its method, body and ALPN protocol.
		/// </summary>
		private static RawServer HttpsServer()
		{
			// Set by the TLS callback after each handshake, and read by the handler that follows
			// on the same connection thread.
			string protocol = null;
			return new RawServer(stream =>
			{
				byte[] body;
				var head = RawServer.ReadRequest(stream, out body);
				var text = head.Split(' ')[0] + ":" + Encoding.UTF8.GetString(body) + ":" + protocol;
				var bytes = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + Encoding.UTF8.GetByteCount(text) + "\r\n\r\n" + text);
				stream.Write(bytes, 0, bytes.Length);
			}, Certificate, tls => protocol = tls.NegotiatedApplicationProtocol.ToString());
		}

		[Fact]
		public void DownloadsAndUploadsOverHttps()
		{
			using (var server = HttpsServer())
			{
				var url = "https://127.0.0.1:" + server.Port + "/";
				var client = new WebClient();
				client.ValidatingCertificate += (sender, e) => e.Accept();
				// A GET with an empty body over http/1.1, the only protocol the server offers.
				Assert.Equal("GET::http/1.1", client.DownloadString(url));
				Assert.Equal("PUT:data:http/1.1", client.UploadString(new Uri(url), "PUT", "data"));

				var creator = new HttpRequestCreator();
				creator.ValidatingCertificate += (sender, e) => e.Accept();
				creator.Register();
				using (var response = (HttpResponse)WebRequest.Create(url).GetResponse())
				{
					// With the creator registered, WebRequest.Create uses its handler to accept
					// the certificate; the cipher must be TLS 1.2 or 1.3 with a suite set.
					Assert.True(response.Cipher.Protocol == SslProtocols.Tls12 || response.Cipher.Protocol == SslProtocols.Tls13);
					Assert.NotEqual(default(System.Net.Security.TlsCipherSuite), response.Cipher.CipherSuite);
				}
			}
		}

		[Fact]
		public void ValidatingCertificateDecides()
		{
			using (var server = HttpsServer())
			{
				var url = "https://127.0.0.1:" + server.Port + "/";
				var client = new WebClient();
				SslCertificateValidationEventArgs seen = null;
				EventHandler<SslCertificateValidationEventArgs> accept = (sender, e) =>
				{
					seen = e;
					e.Accept();
				};
				client.ValidatingCertificate += accept;
				Assert.Equal("GET::http/1.1", client.DownloadString(url));
				Assert.Equal("127.0.0.1", seen.ServerName);
				// The subject is CN=localhost while the client asked for the IP address, so only
				// the accepting handler lets the request through.
				Assert.Equal("CN=localhost", seen.CertificateChain[0].Subject);

				client.ValidatingCertificate -= accept;
				client.ValidatingCertificate += (sender, e) => e.Reject();
				// A rejecting handler surfaces as a cancelled request.
				Assert.Equal(WebExceptionStatus.RequestCanceled, Assert.Throws<WebException>(() => client.DownloadString(url)).Status);

				var plain = new WebClient();
				// Without a handler the self-signed certificate fails, which gives
				// SecureChannelFailure.
				Assert.Equal(WebExceptionStatus.SecureChannelFailure, Assert.Throws<WebException>(() => plain.DownloadString(url)).Status);
			}
		}

		[Fact]
		public void NegotiatedSessionIsCachedAndFoundAgain()
		{
			using (var server = HttpsServer())
			{
				var url = "https://127.0.0.1:" + server.Port + "/";
				var creator = new HttpRequestCreator();
				creator.ValidatingCertificate += (sender, e) => e.Accept();
				var client = new CreatorClient(creator);
				client.DownloadString(url);

				var connectionKey = "https://127.0.0.1:" + server.Port;
				var endPointKey = connectionKey + "[127.0.0.1:" + server.Port + "]";
				// fbnep is looked up with the connection key plus the endpoint in brackets, and
				// with the connection key alone. Both must give the same object, and a second
				// download leaves that object in place.
				var session = creator.fbnep(endPointKey);
				Assert.NotNull(session);
				Assert.Same(session, creator.fbnep(connectionKey));

				client.DownloadString(url);
				Assert.Same(session, creator.fbnep(endPointKey));
			}
		}
	}
}
