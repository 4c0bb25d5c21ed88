/*
 * Provides loopback servers for the tests: TestServer on HttpListener, RawServer on a TcpListener
 * with optional TLS, and ConnectProxy built on RawServer. Each one accepts in a background loop
 * until disposed; disposing stops the listener, which makes the pending accept throw and the loop
 * return. Every request or connection is handled apart from the accept loop, so a handler that
 * blocks does not hold up others. RawServer.ReadRequest is the shared helper that parses a request
 * head and its body.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Http.Tests
{
	/// <summary>
	/// An HttpListener on 127.0.0.1 and a free port; each request goes to the handler, and the
	/// last one is recorded.
	/// </summary>
	internal sealed class TestServer : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		private readonly Action<HttpListenerContext, byte[]> handler;

		public TestServer(Action<HttpListenerContext, byte[]> handler = null)
		{
			// With no handler given, a body is echoed back and an empty body gets hello.
			this.handler = handler ?? ((context, body) => Reply(context, body.Length > 0 ? body : Encoding.UTF8.GetBytes("hello")));
			// The port is probed first because the listener prefix needs an explicit port.
			Port = FreePort();
			listener.Prefixes.Add(Url);
			listener.Start();
			Task.Run(Loop);
		}

		public int Port { get; }

		public string Url
		{
			get { return "http://127.0.0.1:" + Port + "/"; }
		}

		public string LastMethod { get; private set; }

		public string LastPath { get; private set; }

		public NameValueCollection LastHeaders { get; private set; }

		public byte[] LastBody { get; private set; }

		public static int FreePort()
		{
			// Port 0 lets the system pick a free port, which is read and then released.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public static void Reply(HttpListenerContext context, byte[] body, int status = 200, string contentType = "text/plain; charset=utf-8")
		{
			context.Response.StatusCode = status;
			context.Response.ContentType = contentType;
			// The length is set before writing so that the reply carries Content-Length.
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
		}

		private async Task Loop()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				_ = Task.Run(() =>
				{
					try
					{
						// The body is read whole and the Last properties are set before the
						// handler replies, so they already describe this request when the client's
						// call returns.
						var body = new MemoryStream();
						context.Request.InputStream.CopyTo(body);
						LastMethod = context.Request.HttpMethod;
						LastPath = context.Request.RawUrl;
						LastHeaders = context.Request.Headers;
						LastBody = body.ToArray();
						handler(context, LastBody);
						context.Response.Close();
					}
					catch (Exception)
					{
						// A failing handler aborts the response, so the client sees an error
						// instead of waiting.
						context.Response.Abort();
					}
				});
			}
		}

		public void Dispose()
		{
			listener.Close();
		}
	}

	/// <summary>
	/// A TCP server on 127.0.0.1 and a free port, over TLS when given a certificate; the handler
	/// talks to each client over the raw stream.
	/// </summary>
	internal sealed class RawServer : IDisposable
	{
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

		public RawServer(Action<Stream> handler, X509Certificate2 certificate = null, Action<SslStream> onTls = null)
		{
			listener.Start();
			// Port 0 lets the system choose, so the port is known only after Start.
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Task.Run(async () =>
			{
				while (true)
				{
					TcpClient client;
					try
					{
						client = await listener.AcceptTcpClientAsync();
					}
					catch (Exception)
					{
						return;
					}
					// A background thread per connection lets handlers block without keeping the
					// test process alive.
					new Thread(() =>
					{
						// Disposing the client closes the connection when the handler returns,
						// which is what ends close-delimited bodies.
						using (client)
						{
							try
							{
								Stream stream = client.GetStream();
								if (certificate != null)
								{
									var tls = new SslStream(stream);
									// ALPN offers only http/1.1; onTls runs after the handshake,
									// when the negotiated protocol is known.
									tls.AuthenticateAsServer(new SslServerAuthenticationOptions
									{
										ServerCertificate = certificate,
										ApplicationProtocols = new System.Collections.Generic.List<SslApplicationProtocol> { SslApplicationProtocol.Http11 },
									});
									if (onTls != null)
										onTls(tls);
									stream = tls;
								}
								handler(stream);
							}
							catch (Exception)
							{
							}
						}
					}) { IsBackground = true }.Start();
				}
			});
		}

		public int Port { get; }

		public string Url
		{
			get { return "http://127.0.0.1:" + Port + "/"; }
		}

		/// <summary>
		/// Reads a request head and its Content-Length body; returns the head.
		/// </summary>
		public static string ReadRequest(Stream stream, out byte[] body)
		{
			var head = new StringBuilder();
			while (!head.ToString().EndsWith("\r\n\r\n"))
			{
				// Reading one byte at a time never consumes bytes past the blank line that ends
				// the head.
				var b = stream.ReadByte();
				if (b < 0)
					throw new EndOfStreamException();
				head.Append((char)b);
			}
			var length = 0;
			foreach (var line in head.ToString().Split("\r\n"))
			{
				if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
					length = int.Parse(line.Substring(15).Trim());
			}
			body = new byte[length];
			for (var read = 0; read < length;)
				read += stream.Read(body, read, length - read);
			return head.ToString();
		}

		/// <summary>
		/// Answers each request with the given raw response and closes the connection.
		/// </summary>
		public static RawServer Replying(string response)
		{
			return new RawServer(stream =>
			{
				byte[] body;
				ReadRequest(stream, out body);
				// Latin1 turns each character into one byte, so Content-Length values in the given
				// text match the bytes sent.
				var bytes = Encoding.Latin1.GetBytes(response);
				stream.Write(bytes, 0, bytes.Length);
			});
		}

		public static X509Certificate2 CreateCertificate()
		{
			using (var key = RSA.Create(2048))
			{
				var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				using (var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)))
				{
					// A PFX export includes the private key, so the certificate built from those
					// bytes keeps it after the key and the temporary certificate are disposed.
					return new X509Certificate2(certificate.Export(X509ContentType.Pfx));
				}
			}
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}

	/// <summary>
	/// A proxy that opens the tunnel asked for by CONNECT and records the targets.
	/// </summary>
	internal sealed class ConnectProxy : IDisposable
	{
		private readonly RawServer server;

		public ConnectProxy()
		{
			server = new RawServer(client =>
			{
				byte[] body;
				var head = RawServer.ReadRequest(client, out body);
				// The second token of CONNECT host:port HTTP/1.1 is the target.
				var target = head.Split(' ')[1];
				Targets += target + ";";
				var parts = target.Split(':');
				using (var upstream = new TcpClient(parts[0], int.Parse(parts[1])))
				{
					// After the 200 reply, bytes flow from client to upstream as a task and from
					// upstream to client on this thread, until upstream closes.
					var ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
					client.Write(ok, 0, ok.Length);
					var up = upstream.GetStream();
					var toServer = client.CopyToAsync(up);
					up.CopyTo(client);
				}
			});
		}

		public int Port
		{
			get { return server.Port; }
		}

		public string Targets { get; private set; } = "";

		public void Dispose()
		{
			server.Dispose();
		}
	}
}
