/*
 * Checks credential handling, authentication caching, cookie parsing and storage, and HTTP date
 * parsing. The network tests use raw servers whose request counters or echoed Cookie headers show
 * what the client sent. The other tests call the parsing and storage helpers directly with crafted
 * inputs.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using drabedex;
using Rebex.Net;
using Rebex.Net.Internal;
using Xunit;
using WebClient = Rebex.Net.WebClient;

namespace Http.Tests
{
	/// <summary>
	/// xUnit runs the tests of one collection one after another, so classes that register a creator
	/// with WebRequest do not interleave those registrations.
	/// </summary>
	[Collection("WebRequest registration")]
	public class CredentialCookieDateTests
	{
		[Fact]
		public void BasicAuthenticationWithCredentials()
		{
			var expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("user:pass"));
			var requests = 0;
			using (var server = new RawServer(stream =>
			{
				byte[] body;
				var head = RawServer.ReadRequest(stream, out body);
				requests++;
				// Basic is offered after another scheme, in a header of its own.
				var response = head.Contains("\r\nAuthorization: " + expected + "\r\n")
					? "HTTP/1.1 200 OK\r\nContent-Length: 6\r\n\r\nsecret"
					: "HTTP/1.1 401 Unauthorized\r\nWWW-Authenticate: Negotiate\r\nWWW-Authenticate: Basic realm=\"test\"\r\nContent-Length: 0\r\n\r\n";
				var bytes = Encoding.ASCII.GetBytes(response);
				stream.Write(bytes, 0, bytes.Length);
			}))
			{
				var client = new WebClient();
				client.Credentials = new NetworkCredential("user", "pass");
				Assert.Equal("secret", client.DownloadString(server.Url + "dir/a"));
				// Two requests: the first goes without a header and gets 401, and the retry
				// carries Basic credentials.
				Assert.Equal(2, requests);

				// Under the same directory the header goes up front.
				Assert.Equal("secret", client.DownloadString(server.Url + "dir/b"));
				// Only one request this time, so the count goes from 2 to 3.
				Assert.Equal(3, requests);

				// Without credentials of its own, a request to the same realm gets the stored ones.
				client.Credentials = null;
				Assert.Equal("secret", client.DownloadString(server.Url + "other/c"));
				// Outside /dir/ nothing goes up front, so the 401 and the retry bring the count
				// from 3 to 5.
				Assert.Equal(5, requests);

				var wrong = new WebClient();
				wrong.Credentials = new NetworkCredential("user", "wrong");
				// The server keeps answering 401 to the wrong password, so the client gives up
				// with the 401 response attached.
				var ex = Assert.Throws<WebException>(() => wrong.DownloadString(server.Url + "dir/a"));
				Assert.Equal(HttpStatusCode.Unauthorized, ((HttpResponse)ex.Response).StatusCode);

				Assert.Throws<ArgumentException>(() => client.Credentials = new CredentialCache());
			}
		}

		[Fact]
		public void AuthenticationCacheDirectoryRule()
		{
			var cache = new HttpAuthenticationCache(new HttpRequestCreator());
			cache.AddAuthentication("u", "p", "host", 80, "/a/b/c.txt", "Basic", "data");
			string method, data;
			// An entry for /a/b/c.txt covers paths under /a/b/, so /a/b/sub/x matches and /a/other
			// does not; a changed password or port misses as well.
			Assert.True(cache.TryGetAuthentication("u", "p", "host", 80, "/a/b/sub/x", out method, out data));
			Assert.Equal("Basic", method);
			Assert.Equal("data", data);
			Assert.False(cache.TryGetAuthentication("u", "p", "host", 80, "/a/other", out method, out data));
			Assert.False(cache.TryGetAuthentication("u", "changed", "host", 80, "/a/b/x", out method, out data));
			Assert.False(cache.TryGetAuthentication("u", "p", "host", 81, "/a/b/x", out method, out data));
		}

		[Fact]
		public void CookiesAreKeptAndSentBack()
		{
			using (var server = new RawServer(stream =>
			{
				byte[] body;
				var head = RawServer.ReadRequest(stream, out body);
				// The server echoes the request's Cookie header value as the body, so the second
				// request's answer shows which cookies were sent.
				var cookie = "";
				foreach (var line in head.Split("\r\n"))
				{
					if (line.StartsWith("Cookie: "))
						cookie = line.Substring(8);
				}
				// b carries a Port list of 1 and shares its header with d; c comes through
				// Set-Cookie2 without a Path.
				var response = "HTTP/1.1 200 OK\r\n" +
					"Set-Cookie: a=1; Path=/\r\n" +
					"Set-Cookie: b=2; Port=\"1\", d=4; Path=/\r\n" +
					"Set-Cookie2: c=3; Version=1\r\n" +
					"Content-Length: " + cookie.Length + "\r\n\r\n" + cookie;
				var bytes = Encoding.ASCII.GetBytes(response);
				stream.Write(bytes, 0, bytes.Length);
			}))
			{
				new HttpRequestCreator().Register();
				var container = new CookieContainer();
				var uri = new Uri(server.Url + "dir/page");
				var request = (HttpRequest)WebRequest.Create(uri);
				request.CookieContainer = container;
				using (var response = (HttpResponse)request.GetResponse())
				{
					// Three cookies remain, a, c and d; b is dropped since port 1 is not the
					// server's port.
					Assert.Equal(3, response.Cookies.Count);
					Assert.Equal("127.0.0.1", response.Cookies["a"].Domain);
					Assert.Equal("/", response.Cookies["a"].Path);
					Assert.Null(response.Cookies["b"]);
					// With no Path given, c takes /dir/ from the request path /dir/page.
					Assert.Equal("/dir/", response.Cookies["c"].Path);
				}
				Assert.Null(container.GetCookies(uri)["b"]);
				Assert.Equal("4", container.GetCookies(uri)["d"].Value);

				request = (HttpRequest)WebRequest.Create(uri);
				request.CookieContainer = container;
				using (var response = request.GetResponse())
				using (var reader = new StreamReader(response.GetResponseStream()))
				{
					var sent = reader.ReadToEnd();
					Assert.Contains("a=1", sent);
					Assert.Contains("c=3", sent);
					// b never reached the container, so it is not sent back.
					Assert.DoesNotContain("b=2", sent);
				}

				// Without a container the cookies are still reported, with their defaults.
				using (var response = (HttpResponse)new HttpRequestCreator().Create(uri).GetResponse())
				{
					// All four are reported here, and b's default path is /dir, without the
					// trailing slash that c got above.
					Assert.Equal(4, response.Cookies.Count);
					Assert.Equal("/dir", response.Cookies["b"].Path);
				}
			}
		}

		[Fact]
		public void LastModifiedInEachForm()
		{
			Func<string, HttpResponse> get = header =>
			{
				// The server is disposed once the response head is read; with Content-Length 0, no
				// body has to follow.
				using (var server = RawServer.Replying("HTTP/1.1 200 OK\r\n" + header + "Content-Length: 0\r\n\r\n"))
					return (HttpResponse)new HttpRequestCreator().Create(new Uri(server.Url)).GetResponse();
			};
			// LastModified is compared in local time, so the expected UTC instant is converted
			// first.
			var expected = new DateTime(1994, 11, 6, 8, 49, 37, DateTimeKind.Utc).ToLocalTime();
			Assert.Equal(expected, get("Last-Modified: Sun, 06 Nov 1994 08:49:37 GMT\r\n").LastModified);
			Assert.Equal(expected, get("Last-Modified: Sunday, 06-Nov-94 08:49:37 GMT\r\n").LastModified);
			// The form with no comma and no zone is read as UTC, which gives the same instant.
			Assert.Equal(expected, get("Last-Modified: Sun Nov  6 08:49:37 1994\r\n").LastModified);

			var before = DateTime.Now;
			var none = get("");
			// With no header, LastModified falls back to the current time, and repeated reads
			// return the same value.
			Assert.InRange(none.LastModified, before, DateTime.Now);
			Assert.Equal(none.LastModified, none.LastModified);

			// An unparsable header fails only when the property is read, not when the response
			// arrives.
			Assert.Throws<ProtocolViolationException>(() => get("Last-Modified: yesterday\r\n").LastModified);
		}

		[Fact]
		public void TryParseDateRules()
		{
			DateTime date;
			Assert.True(HttpUtils.TryParseDate("Sun, 06 Nov 1994 10:49:37 +0200", out date));
			// 10:49 at +0200 becomes 08:49 UTC, and 03:49 at -0500 also becomes 08:49.
			Assert.Equal(new DateTime(1994, 11, 6, 8, 49, 37, DateTimeKind.Utc), date);
			Assert.Equal(DateTimeKind.Utc, date.Kind);
			Assert.True(HttpUtils.TryParseDate("Sun, 06 Nov 1994 03:49:37 -0500", out date));
			Assert.Equal(8, date.Hour);

			Assert.True(HttpUtils.TryParseDate("Thursday, 06-Nov-69 08:49:37 GMT", out date));
			// Two-digit years split between 69 and 70: 69 becomes 2069 and 70 becomes 1970.
			Assert.Equal(2069, date.Year);
			Assert.True(HttpUtils.TryParseDate("Thursday, 06-Nov-70 08:49:37 GMT", out date));
			Assert.Equal(1970, date.Year);

			Assert.False(HttpUtils.TryParseDate(null, out date));
			Assert.False(HttpUtils.TryParseDate("   ", out date));
			// Rejected inputs: an unknown month, day 31 of February, hour 24, missing seconds, and
			// a zone name outside the accepted set.
			Assert.False(HttpUtils.TryParseDate("Sun, 06 Foo 1994 08:49:37 GMT", out date));
			Assert.False(HttpUtils.TryParseDate("Sun, 31 Feb 1994 08:49:37 GMT", out date));
			Assert.False(HttpUtils.TryParseDate("Sun, 06 Nov 1994 24:49:37 GMT", out date));
			Assert.False(HttpUtils.TryParseDate("Sun, 06 Nov 1994 08:49 GMT", out date));
			Assert.False(HttpUtils.TryParseDate("Sun, 06 Nov 1994 08:49:37 CEST", out date));
			// After the last failure, the out value is default.
			Assert.Equal(default(DateTime), date);
		}

		[Fact]
		public void CookieParseRules()
		{
			bool partial;
			var cookies = HttpCookie.Parse("a=1; Path=/p; Domain=.example.com; Expires=Sun, 06 Nov 2094 08:49:37 GMT; Secure; HttpOnly, b=\"x,y\"; Port=\"80,8080\"; Version=1", out partial);
			Assert.False(partial);
			// The header splits into two cookies at the comma before b; the comma inside b's
			// quoted value does not split, and b's Port list gives 80 and 8080.
			Assert.Equal(2, cookies.Count);
			var a = cookies[0].Cookie;
			Assert.Equal("a", a.Name);
			Assert.Equal("1", a.Value);
			Assert.Equal("/p", a.Path);
			Assert.Equal(".example.com", a.Domain);
			// Expires comes back in local time, so it is converted to UTC for the comparison.
			Assert.Equal(new DateTime(2094, 11, 6, 8, 49, 37, DateTimeKind.Utc), a.Expires.ToUniversalTime());
			Assert.True(a.Secure);
			Assert.True(a.HttpOnly);
			Assert.Null(cookies[0].ApplicableToPorts);
			Assert.Equal("x,y", cookies[1].Cookie.Value);
			Assert.Equal(new[] { 80, 8080 }, cookies[1].ApplicableToPorts);
			Assert.Equal(1, cookies[1].Cookie.Version);

			cookies = HttpCookie.Parse("=nameless, c=3; Max-Age=abc; Port=\"x\", $bad=1, d=4", out partial);
			// The nameless cookie and $bad are skipped, which makes the result partial; c survives
			// its unparsable Max-Age and Port and ends up with no port list.
			Assert.True(partial);
			Assert.Equal(2, cookies.Count);
			Assert.Equal("c", cookies[0].Cookie.Name);
			Assert.Null(cookies[0].ApplicableToPorts);
			Assert.Equal("d", cookies[1].Cookie.Name);

			Assert.Empty(HttpCookie.Parse("", out partial));
			Assert.False(partial);
		}

		[Fact]
		public void CredentialsStoreFindsWhatSucceededInTheSameSpace()
		{
			var creator = new HttpRequestCreator();
			var first = new ztrju("host", 80, false, "http://host:80", null, creator) { hgmih = "realm", hyyom = "Basic" };
			first.StoreCredentials("u", "p");
			var second = new ztrju("host", 80, false, "http://host:80", null, creator) { hgmih = "realm", hyyom = "Basic" };
			string user, password;
			// first and second share only the creator and the constructor arguments, yet
			// FindCredentials on second finds what StoreCredentials recorded on first.
			Assert.True(second.FindCredentials(out user, out password));
			Assert.Equal("u", user);
			Assert.Equal("p", password);
			var other = new ztrju("host", 80, false, "http://host:80", null, creator) { hgmih = "other", hyyom = "Basic" };
			// other differs from second only in hgmih, and that alone makes the lookup fail.
			Assert.False(other.FindCredentials(out user, out password));
		}
	}
}
