/*
 * Drives WebClient against loopback servers to check cancellation, timeouts, progress events,
 * logging, custom socket factories and a CONNECT proxy. Each test starts its own server in a using
 * block, then checks what the client raised or what a wrapping socket or the proxy recorded.
 * SilentServer releases its semaphore once for each request it has read. That lets the
 * held-connection tests act only after their request has arrived.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Xunit;
using WebClient = Rebex.Net.WebClient;

namespace Http.Tests
{
	public class ControlTests
	{
		/// <summary>
		/// Reads the request and then holds the connection open without answering.
		/// </summary>
		private static RawServer SilentServer(SemaphoreSlim received = null)
		{
			return new RawServer(stream =>
			{
				byte[] body;
				RawServer.ReadRequest(stream, out body);
				if (received != null)
					received.Release();
				// After the sleep the handler returns and RawServer closes the connection, so a
				// test that expects the client to end the request must finish well inside these 10
				// seconds.
				Thread.Sleep(10000);
			});
		}

		[Fact]
		public void CancelEndsAHeldDownload()
		{
			// Starts at zero, so each Wait blocks until the server has read one more request.
			var received = new SemaphoreSlim(0);
			using (var server = SilentServer(received))
			{
				var client = new WebClient();
				// Runs on a pool task because DownloadString blocks for as long as the server
				// stays silent.
				var download = Task.Run(() => client.DownloadString(server.Url));
				Assert.True(received.Wait(5000));
				var watch = Stopwatch.StartNew();
				client.Cancel();

				// Task.Wait wraps the failure in an AggregateException; if the task is still
				// running after 5000 ms, Wait returns false and Assert.Throws fails.
				var ex = Assert.Throws<AggregateException>(() => download.Wait(5000)).InnerException as WebException;
				Assert.NotNull(ex);
				Assert.Equal(WebExceptionStatus.RequestCanceled, ex.Status);
				// Staying under 3000 ms, far below the 10-second hold, shows that Cancel ended the
				// request and the connection closing did not.
				Assert.True(watch.ElapsedMilliseconds < 3000);
				// An empty private requests dictionary, read by reflection, means the cancelled
				// request was not left registered on the client.
				var requests = (IDictionary)typeof(WebClient).GetField("requests", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(client);
				Assert.Empty(requests);

				var task = client.DownloadStringAsync(server.Url);
				Assert.True(received.Wait(5000));
				client.Cancel();
				var inner = Assert.Throws<AggregateException>(() => task.Wait(5000)).InnerException as WebException;
				Assert.Equal(WebExceptionStatus.RequestCanceled, inner.Status);
			}
		}

		[Fact]
		public void TimeoutEndsAnUnansweredRequest()
		{
			using (var server = SilentServer())
			{
				var client = new WebClient();
				client.Timeout = 1000;
				var watch = Stopwatch.StartNew();
				var ex = Assert.Throws<WebException>(() => client.DownloadData(server.Url));
				Assert.Equal(WebExceptionStatus.Timeout, ex.Status);
				// The upper bound stays below the server's 10-second hold, so the exception comes
				// from the 1000 ms timeout.
				Assert.InRange(watch.ElapsedMilliseconds, 900, 5000);
			}
		}

		[Fact]
		public void TimeoutSetterBoundaries()
		{
			var client = new WebClient();
			// 0 is stored and read back as -1; 1 and 999 are rejected while 1000 is kept, so
			// positive values start at 1000.
			Assert.Throws<ArgumentOutOfRangeException>(() => client.Timeout = -2);
			client.Timeout = 0;
			Assert.Equal(-1, client.Timeout);
			client.Timeout = -1;
			Assert.Equal(-1, client.Timeout);
			Assert.Throws<ArgumentOutOfRangeException>(() => client.Timeout = 1);
			Assert.Throws<ArgumentOutOfRangeException>(() => client.Timeout = 999);
			client.Timeout = 1000;
			Assert.Equal(1000, client.Timeout);
		}

		[Fact]
		public void ProgressReachesTheWholeLength()
		{
			var payload = new byte[100000];
			// A request with a body gets an empty reply, and any other request gets the
			// 100000-byte payload.
			using (var server = new TestServer((context, body) => TestServer.Reply(context, body.Length > 0 ? new byte[0] : payload)))
			{
				var client = new WebClient();
				var downloads = new List<WebClientProgressChangedEventArgs>();
				var uploads = new List<WebClientProgressChangedEventArgs>();
				client.DownloadProgressChanged += (sender, e) => downloads.Add(e);
				client.UploadProgressChanged += (sender, e) => uploads.Add(e);

				client.DownloadData(server.Url);
				// Only the last event is checked, and it is read right after the call returns; it
				// must report every byte of a known total, which is 100 percent.
				Assert.Equal(100000, downloads[downloads.Count - 1].BytesTransferred);
				Assert.Equal(100000, downloads[downloads.Count - 1].TotalBytesToTransfer);
				Assert.Equal(100, downloads[downloads.Count - 1].ProgressPercentage);

				client.UploadData(server.Url, new byte[50000]);
				Assert.Equal(50000, uploads[uploads.Count - 1].BytesTransferred);
				Assert.Equal(50000, uploads[uploads.Count - 1].TotalBytesToTransfer);
			}
		}

		private sealed class ListLogWriter : ILogWriter
		{
			public readonly List<string> Messages = new List<string>();

			public LogLevel Level
			{
				get { return LogLevel.Info; }
			}

			public void Write(LogLevel level, Type objectType, int objectId, string area, string message)
			{
				// The lock serializes concurrent Write calls. Each line starts with the level,
				// type name and id in parentheses, which is the prefix the assertions match.
				lock (Messages)
					Messages.Add(level + " " + objectType.Name + "(" + objectId + ") " + area + ": " + message);
			}
		}

		[Fact]
		public void LogWriterReceivesTheMessagesOfItsLevel()
		{
			using (var server = new TestServer())
			{
				var client = new WebClient();
				var writer = new ListLogWriter();
				client.LogWriter = writer;
				client.DownloadString(server.Url);

				Assert.Contains(writer.Messages, m => m.StartsWith("Info WebClient(") && m.Contains("Created new HTTP request"));
				Assert.Contains(writer.Messages, m => m.StartsWith("Info HttpRequest(") && m.Contains("Sending request: GET / HTTP/1.1"));
				// The writer's Level is Info, so the client must leave out Debug messages.
				Assert.DoesNotContain(writer.Messages, m => m.StartsWith("Debug"));

				// Once the writer is removed, a further download must add no messages.
				client.LogWriter = null;
				var count = writer.Messages.Count;
				client.DownloadString(server.Url);
				Assert.Equal(count, writer.Messages.Count);
			}
		}

		private sealed class CountingSocket : ISocket
		{
			public readonly ProxySocket Inner = new ProxySocket(null);
			public int BytesSent;

			public int Timeout
			{
				get { return Inner.Timeout; }
				set { Inner.Timeout = value; }
			}

			public EndPoint RemoteEndPoint
			{
				get { return Inner.RemoteEndPoint; }
			}

			public void Connect(string serverName, int serverPort)
			{
				Inner.Connect(serverName, serverPort);
			}

			public int Send(byte[] buffer, int offset, int count)
			{
				// Counts the requested byte count, not what Send returns.
				BytesSent += count;
				return Inner.Send(buffer, offset, count);
			}

			public int Receive(byte[] buffer, int offset, int count)
			{
				return Inner.Receive(buffer, offset, count);
			}

			public void Close()
			{
				Inner.Close();
			}
		}

		private sealed class Factory : ISocketFactory
		{
			public readonly List<CountingSocket> Sockets = new List<CountingSocket>();

			public ISocket CreateSocket()
			{
				var socket = new CountingSocket();
				Sockets.Add(socket);
				return socket;
			}
		}

		[Fact]
		public void SocketFactoryCarriesTheRequests()
		{
			using (var server = new TestServer())
			{
				var client = new WebClient();
				var factory = new Factory();
				client.SetSocketFactory(factory);
				Assert.Equal("hello", client.DownloadString(server.Url));
				// Exactly one socket carried the request and it sent data, so the client used the
				// factory.
				Assert.Single(factory.Sockets);
				Assert.True(factory.Sockets[0].BytesSent > 0);
			}
		}

		/// <summary>
		/// Records the receive buffer size the socket had when it was closed.
		/// </summary>
		private sealed class RecordingSocket : ProxySocket, ISocket
		{
			public int ClosedReceiveBufferSize;

			public RecordingSocket()
				: base(null)
			{
			}

			/// <summary>
			/// Because the class lists ISocket again, interface calls to Close bind to this hiding
			/// method rather than to ProxySocket's, so the buffer size is read just before closing.
			/// </summary>
			public new void Close()
			{
				ClosedReceiveBufferSize = ReceiveBufferSize;
				base.Close();
			}
		}

		private sealed class ProxySocketFactory : ISocketFactory
		{
			public RecordingSocket Socket;

			public ISocket CreateSocket()
			{
				return Socket = new RecordingSocket();
			}
		}

		[Fact]
		public void ProxyOfTypeHttpConnectTunnelsTheConnection()
		{
			using (var server = new TestServer())
			using (var proxy = new ConnectProxy())
			{
				var client = new WebClient();
				client.Proxy = new Proxy(ProxyType.HttpConnect, "127.0.0.1", proxy.Port);
				Assert.Equal("hello", client.DownloadString(server.Url));
				Assert.Equal("127.0.0.1:" + server.Port + ";", proxy.Targets);
			}

			using (var server = new TestServer())
			{
				var client = new WebClient();
				var factory = new ProxySocketFactory();
				client.SetSocketFactory(factory);
				client.Settings.UseLargeBuffers = true;
				client.DownloadString(server.Url);
				// With UseLargeBuffers set, the receive buffer at close must exceed that of a
				// fresh ProxySocket.
				Assert.True(factory.Socket.ClosedReceiveBufferSize > new ProxySocket(null).ReceiveBufferSize);
			}
		}
	}
}
