/*
 * Tests WebClient's asynchronous forms against a local echo server. The Task methods must give the
 * same results as the blocking calls, and failures must surface as WebException. Begin/End pairs
 * must call back with their state, and End must accept only its own method's and client's
 * IAsyncResult.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Legacy;
using Rebex.Net;
using Xunit;
using WebClient = Rebex.Net.WebClient;

namespace Http.Tests
{
	public class AsyncTests
	{
		private static TestServer EchoServer()
		{
			return new TestServer((context, body) =>
			{
				// /missing answers 404 with an empty body; any other path echoes "METHOD:body",
				// e.g. PUT with "x" gives "PUT:x".
				if (context.Request.RawUrl == "/missing")
					TestServer.Reply(context, new byte[0], 404);
				else
					TestServer.Reply(context, Encoding.UTF8.GetBytes(context.Request.HttpMethod + ":" + Encoding.UTF8.GetString(body)));
			});
		}

		[Fact]
		public async Task TaskMethodsGiveTheResultsOfTheBlockingOnes()
		{
			using (var server = EchoServer())
			{
				var client = new WebClient();
				var download = client.DownloadStringAsync(server.Url, "state");
				Assert.Equal("state", download.AsyncState);
				// A GET sends no body, so the echo is "GET:".
				Assert.Equal("GET:", await download);
				Assert.Equal("PUT:x", await client.UploadStringAsync(new Uri(server.Url), "PUT", "x"));
				// The echo shows that UploadDataAsync without a method sends POST.
				Assert.Equal(Encoding.UTF8.GetBytes("POST:d"), await client.UploadDataAsync(server.Url, Encoding.UTF8.GetBytes("d")));
				Assert.NotNull((await client.GetHeadersAsync(server.Url))["Content-Length"]);
				using (var reader = new StreamReader(await client.OpenReadAsync(server.Url)))
					Assert.Equal("GET:", reader.ReadToEnd());
				// The request is sent when the stream is disposed, which is why LastMethod can be
				// checked afterwards.
				using (var stream = await client.OpenWriteAsync(server.Url, "PUT"))
					stream.WriteByte((byte)'w');
				Assert.Equal("PUT", server.LastMethod);
			}
		}

		[Fact]
		public async Task FailedTaskHoldsTheWebException()
		{
			using (var server = EchoServer())
			{
				// A 404 faults the task with a WebException whose Response is an HttpResponse.
				var ex = await Assert.ThrowsAsync<WebException>(() => new WebClient().DownloadDataAsync(server.Url + "missing"));
				Assert.Equal(HttpStatusCode.NotFound, ((HttpResponse)ex.Response).StatusCode);
			}
		}

		[Fact]
		public void BeginEndPairsCallBackWithTheState()
		{
			using (var server = EchoServer())
			{
				var client = new WebClient();
				var called = new ManualResetEventSlim();
				object state = null;
				var download = client.BeginDownloadString(server.Url, ar =>
				{
					state = ar.AsyncState;
					called.Set();
				}, "mine");
				Assert.Equal("GET:", client.EndDownloadString(download));
				// The callback may run after End returns, so the test waits for it.
				Assert.True(called.Wait(5000));
				Assert.Equal("mine", state);

				var upload = client.BeginUploadData(new Uri(server.Url), "PUT", Encoding.UTF8.GetBytes("u"), null, null);
				Assert.Equal("PUT:u", Encoding.UTF8.GetString(client.EndUploadData(upload)));
			}
		}

		[Fact]
		public void EndThrowsTheFailureAsWebException()
		{
			using (var server = EchoServer())
			{
				var client = new WebClient();
				var ar = client.BeginDownloadData(server.Url + "missing", null, null);
				var ex = Assert.Throws<WebException>(() => client.EndDownloadData(ar));
				Assert.Equal(WebExceptionStatus.ProtocolError, ex.Status);
				Assert.Equal(HttpStatusCode.NotFound, ((HttpResponse)ex.Response).StatusCode);
			}
		}

		[Fact]
		public void EndRefusesAnAsyncResultOfAnotherMethodOrClient()
		{
			using (var server = EchoServer())
			{
				var client = new WebClient();
				var ar = client.BeginDownloadString(server.Url, null, null);
				// Another method's End, or another client's, refuses the result with
				// ArgumentException.
				Assert.Throws<ArgumentException>(() => client.EndDownloadData(ar));
				Assert.Throws<ArgumentException>(() => new WebClient().EndDownloadString(ar));
				// The refused result is still ended by its own method and gives the right text.
				Assert.Equal("GET:", client.EndDownloadString(ar));
			}
		}
	}
}
