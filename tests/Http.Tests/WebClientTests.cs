/*
 * Checks WebClient's download and upload methods, request headers and query string, error
 * responses, and the HttpResponse properties from WebRequest.Create. Servers echo back the path,
 * method or body they received, so each assertion shows what the client sent. Text with non-ASCII
 * letters checks UTF-8 in both directions. Raw servers supply framing that HttpListener would not
 * send, such as chunk extensions and close-delimited bodies.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Rebex.Net;
using Xunit;
using WebClient = Rebex.Net.WebClient;

namespace Http.Tests
{
	[Collection("WebRequest registration")]
	public class WebClientTests
	{
		[Fact]
		public void DownloadsStringDataFileAndStream()
		{
			// Each call uses its own path, so the reply shows which overload made the request.
			using (var server = new TestServer((context, body) => TestServer.Reply(context, Encoding.UTF8.GetBytes("žluť " + context.Request.RawUrl))))
			{
				var client = new WebClient();
				Assert.Equal("žluť /a", client.DownloadString(server.Url + "a"));
				Assert.Equal("žluť /b", client.DownloadString(new Uri(server.Url + "b")));
				Assert.Equal(Encoding.UTF8.GetBytes("žluť /c"), client.DownloadData(server.Url + "c"));
				Assert.Equal(Encoding.UTF8.GetBytes("žluť /d"), client.DownloadData(new Uri(server.Url + "d")));

				// Both DownloadFile overloads overwrite the same temporary file, which is then
				// deleted.
				var path = Path.GetTempFileName();
				client.DownloadFile(server.Url + "e", path);
				Assert.Equal("žluť /e", File.ReadAllText(path));
				client.DownloadFile(new Uri(server.Url + "f"), path);
				Assert.Equal("žluť /f", File.ReadAllText(path));
				File.Delete(path);

				using (var reader = new StreamReader(client.OpenRead(server.Url + "g")))
					Assert.Equal("žluť /g", reader.ReadToEnd());
				using (var reader = new StreamReader(client.OpenRead(new Uri(server.Url + "h"))))
					Assert.Equal("žluť /h", reader.ReadToEnd());
			}
		}

		[Fact]
		public void ReadsChunkedAndCloseDelimitedBodies()
		{
			// Chunk sizes are hex, so 5 gives hello and 7 gives , world; the extension ;x=1 and
			// the trailer after the zero chunk must be skipped.
			using (var chunked = RawServer.Replying("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n5;x=1\r\nhello\r\n7\r\n, world\r\n0\r\nTrailer: t\r\n\r\n"))
			using (var closed = RawServer.Replying("HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\n\r\nto the end\r\nof the connection"))
			using (var truncated = RawServer.Replying("HTTP/1.1 200 OK\r\nContent-Length: 10\r\n\r\nshort"))
			{
				var client = new WebClient();
				Assert.Equal("hello, world", client.DownloadString(chunked.Url));
				// With HTTP/1.0 and no length, the body runs until RawServer closes the
				// connection.
				Assert.Equal("to the end\r\nof the connection", client.DownloadString(closed.Url));
				// Content-Length says 10 but only 5 bytes come before the close, so the read
				// fails.
				Assert.Throws<WebException>(() => client.DownloadString(truncated.Url));
			}
		}

		[Fact]
		public void GetHeadersSendsHead()
		{
			using (var server = new TestServer((context, body) =>
			{
				context.Response.Headers["X-Test"] = "yes";
				TestServer.Reply(context, new byte[0]);
			}))
			{
				var client = new WebClient();
				Assert.Equal("yes", client.GetHeaders(server.Url)["X-Test"]);
				Assert.Equal("HEAD", server.LastMethod);
				Assert.Equal("yes", client.GetHeaders(new Uri(server.Url))["X-Test"]);
			}
		}

		[Fact]
		public void UploadsDataStringAndFile()
		{
			using (var server = new TestServer((context, body) => TestServer.Reply(context, Encoding.UTF8.GetBytes(context.Request.HttpMethod + ":" + Encoding.UTF8.GetString(body)))))
			{
				var client = new WebClient();
				// Zero, 255, CR and LF check that binary bytes pass through unchanged; the default
				// method is POST.
				var data = new byte[] { 0, 1, 2, 255, 13, 10 };
				Assert.Equal("POST:" + Encoding.UTF8.GetString(data), Encoding.UTF8.GetString(client.UploadData(server.Url, data)));
				// LastBody shows the exact bytes that arrived, beyond what the echoed text shows.
				Assert.Equal(data, server.LastBody);
				Assert.Equal("PUT:x", Encoding.UTF8.GetString(client.UploadData(new Uri(server.Url), "PUT", Encoding.UTF8.GetBytes("x"))));

				Assert.Equal("POST:ďábel", client.UploadString(server.Url, "ďábel"));
				// A null method also gives POST.
				Assert.Equal("POST:s", client.UploadString(server.Url, null, "s"));
				Assert.Equal("PUT:t", client.UploadString(new Uri(server.Url), "PUT", "t"));

				var path = Path.GetTempFileName();
				File.WriteAllBytes(path, data);
				Assert.Equal("POST:" + Encoding.UTF8.GetString(data), Encoding.UTF8.GetString(client.UploadFile(server.Url, path)));
				Assert.Equal(data, server.LastBody);
				Assert.Equal("PATCH:" + Encoding.UTF8.GetString(data), Encoding.UTF8.GetString(client.UploadFile(new Uri(server.Url), "PATCH", path)));
				File.Delete(path);
			}
		}

		[Fact]
		public void UploadValuesSendsUrlEncodedForm()
		{
			using (var server = new TestServer())
			{
				var client = new WebClient();
				var values = new NameValueCollection { { "name", "a b&c" }, { "key", "1" }, { "key", "2" }, { "é", "/~" } };
				// The default handler echoes the form body, so the answer is exactly what was
				// sent.
				var answer = Encoding.ASCII.GetString(client.UploadValues(new Uri(server.Url), values));

				// Traced: a b&c becomes a+b%26c, the repeated key joins to 1,2 with the comma as
				// %2C, é becomes its UTF-8 bytes %C3%A9, and /~ becomes %2F%7E.
				Assert.Equal("name=a+b%26c&key=1%2C2&%C3%A9=%2F%7E", answer);
				Assert.Equal("application/x-www-form-urlencoded", server.LastHeaders["Content-Type"]);
				var form = System.Web.HttpUtility.ParseQueryString(answer);
				Assert.Equal("a b&c", form["name"]);
				Assert.Equal("1,2", form["key"]);
				Assert.Equal("/~", form["é"]);

				client.UploadValues(server.Url, "PUT", values);
				Assert.Equal("PUT", server.LastMethod);
			}
		}

		[Fact]
		public void OpenWriteSendsBodyWhenClosed()
		{
			using (var server = new TestServer((context, body) =>
			{
				context.Response.Headers["X-Length"] = body.Length.ToString();
				TestServer.Reply(context, new byte[0]);
			}))
			{
				var client = new WebClient();
				// The body is sent and the response read when the stream is disposed, so
				// ResponseHeaders then carries the server's X-Length.
				using (var stream = client.OpenWrite(server.Url))
					stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
				Assert.Equal("POST", server.LastMethod);
				Assert.Equal(new byte[] { 1, 2, 3 }, server.LastBody);
				Assert.Equal("3", client.ResponseHeaders["X-Length"]);

				using (var stream = client.OpenWrite(new Uri(server.Url), "PUT"))
					stream.WriteByte(7);
				Assert.Equal("PUT", server.LastMethod);
				// ResponseHeaders is replaced by the latest response: writing one byte gives 1.
				Assert.Equal("1", client.ResponseHeaders["X-Length"]);
			}
		}

		[Fact]
		public void AppliesBaseAddressQueryStringAndHeaders()
		{
			using (var server = new TestServer((context, body) =>
			{
				// Copying X-Custom into X-Seen lets the test see that the custom header arrived.
				context.Response.Headers["X-Seen"] = context.Request.Headers["X-Custom"];
				TestServer.Reply(context, Encoding.UTF8.GetBytes(context.Request.RawUrl));
			}))
			{
				var client = new WebClient();
				client.BaseAddress = server.Url + "dir/";
				client.Headers["X-Custom"] = "v1";
				// The relative page resolves against BaseAddress.
				Assert.Equal("/dir/page", client.DownloadString("page"));
				Assert.Equal("v1", client.ResponseHeaders["X-Seen"]);

				client.QueryString.Add("a", "1 2");
				client.QueryString.Add("b", "é");
				// QueryString is appended with spaces as + and é as %C3%A9.
				Assert.Equal("/dir/page?a=1+2&b=%C3%A9", client.DownloadString("page"));
				// A URI with a query of its own keeps it.
				Assert.Equal("/dir/page?own=1", client.DownloadString("page?own=1"));
			}
		}

		[Fact]
		public void ErrorsAndRejectedUris()
		{
			using (var server = new RawServer(stream =>
			{
				byte[] body;
				RawServer.ReadRequest(stream, out body);
				var head = Encoding.ASCII.GetBytes("HTTP/1.1 404 Not Found\r\nContent-Length: 7\r\n\r\n");
				stream.Write(head, 0, head.Length);
				// The body comes apart from the head, so the client reads it only from the error.
				Thread.Sleep(200);
				stream.Write(Encoding.ASCII.GetBytes("missing"), 0, 7);
			}))
			{
				var client = new WebClient();
				var ex = Assert.Throws<WebException>(() => client.DownloadString(server.Url));
				Assert.Equal(WebExceptionStatus.ProtocolError, ex.Status);
				// A 404 is a ProtocolError whose Response is the HttpResponse, which still holds
				// the unread body.
				Assert.Equal(HttpStatusCode.NotFound, Assert.IsType<HttpResponse>(ex.Response).StatusCode);
				using (var reader = new StreamReader(ex.Response.GetResponseStream()))
					Assert.Equal("missing", reader.ReadToEnd());

				// A scheme the client does not handle gives WebException; a relative URI with no
				// BaseAddress gives ArgumentException.
				Assert.Throws<WebException>(() => client.DownloadString("ftp://127.0.0.1/"));
				Assert.Throws<ArgumentException>(() => client.DownloadString("relative/path"));
			}
		}

		[Fact]
		public void WebRequestCreateGivesHttpRequestAfterRegister()
		{
			using (var server = new TestServer((context, body) =>
			{
				context.Response.Headers["Content-Encoding"] = "identity";
				context.Response.Headers["Server"] = "TestServer";
				TestServer.Reply(context, Encoding.UTF8.GetBytes("body"), 201, "text/html; charset=ISO-8859-2");
			}))
			{
				new HttpRequestCreator().Register();
				var request = Assert.IsType<HttpRequest>(WebRequest.Create(server.Url + "x?y=1"));
				using (var response = Assert.IsType<HttpResponse>(request.GetResponse()))
				{
					// The status line, the Content-Type parameter and the headers set by the
					// handler each map to a response property, and ResponseUri keeps the query.
					Assert.Equal(HttpStatusCode.Created, response.StatusCode);
					Assert.Equal("Created", response.StatusDescription);
					Assert.Equal("text/html; charset=ISO-8859-2", response.ContentType);
					Assert.Equal(4, response.ContentLength);
					Assert.Equal("ISO-8859-2", response.CharacterSet);
					Assert.Equal("identity", response.ContentEncoding);
					Assert.Contains("TestServer", response.Server);
					Assert.Equal(new Version(1, 1), response.ProtocolVersion);
					Assert.Equal(new Uri(server.Url + "x?y=1"), response.ResponseUri);
					Assert.Equal("GET", response.Method);
					Assert.Equal("4", response.Headers["Content-Length"]);
					using (var reader = new StreamReader(response.GetResponseStream()))
						Assert.Equal("body", reader.ReadToEnd());
				}
			}
		}

		[Fact]
		public void CharacterSetRules()
		{
			using (var plain = RawServer.Replying("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 0\r\n\r\n"))
			using (var none = RawServer.Replying("HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n"))
			using (var quoted = RawServer.Replying("HTTP/1.1 200 OK\r\nContent-Type: text/plain; format=flowed; Charset = utf-8 \r\nContent-Length: 0\r\n\r\n"))
			{
				var creator = new HttpRequestCreator();
				Func<RawServer, string> charset = server =>
				{
					using (var response = (HttpResponse)creator.Create(new Uri(server.Url)).GetResponse())
						return response.CharacterSet;
				};
				// A Content-Type without charset gives null and no Content-Type gives an empty
				// string. The parameter name matches regardless of case, and the spaces around it
				// and its value are trimmed.
				Assert.Null(charset(plain));
				Assert.Equal(string.Empty, charset(none));
				Assert.Equal("utf-8", charset(quoted));
			}
		}
	}
}
