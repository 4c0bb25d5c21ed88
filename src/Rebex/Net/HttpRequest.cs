using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using drabedex;
using Rebex.Internal;
using Rebex.Net.Internal;

namespace Rebex.Net
{
	/// <summary>
	/// The request that an HttpResponse and the request's log belong to.
	/// </summary>
	public abstract class HttpRequestBase : WebRequest
	{
		internal HttpRequestBase()
		{
		}

		internal Context LogContext { get; set; }
	}

	/// <summary>
	/// An HTTP or HTTPS request, equivalent to the standard HttpWebRequest. Each request opens its
	/// own connection. The body written to the request stream is kept and sent with a
	/// Content-Length when GetResponse is called.
	/// </summary>
	public class HttpRequest : HttpRequestBase
	{
		private static int nextId;

		private readonly HttpRequestCreator creator;
		private readonly Uri uri;
		private readonly int id;
		private readonly object sync = new object();
		private string method = "GET";
		private WebHeaderCollection webHeaders;
		private HttpHeaderCollection headers;
		private ICredentials credentials;
		private int timeout = 100000;
		private MemoryStream body;
		private ztrju connection;
		private HttpResponse response;
		private bool canceled;

		internal HttpRequest(HttpRequestCreator creator, Uri uri)
		{
			this.creator = creator;
			this.uri = uri;
			id = Interlocked.Increment(ref nextId);
			LogContext = creator.Context.CreateContext(GetType(), id);
			Headers = new WebHeaderCollection();
		}

		public int Id
		{
			get { return id; }
		}

		public override Uri RequestUri
		{
			get { return uri; }
		}

		public override string Method
		{
			get { return method; }
			set { method = value; }
		}

		/// <summary>
		/// The headers sent with the request; a collection that is set is wrapped, so that the
		/// headers the request sets itself show in it too.
		/// </summary>
		public override WebHeaderCollection Headers
		{
			get
			{
				return webHeaders;
			}
			set
			{
				webHeaders = value;
				headers = new WebHeaderCollectionWrapper(value);
			}
		}

		public override ICredentials Credentials
		{
			get { return credentials; }
			set { credentials = value; }
		}

		/// <summary>
		/// Milliseconds a connect, send or receive may take; -1 means no limit.
		/// </summary>
		public override int Timeout
		{
			get { return timeout; }
			set { timeout = value; }
		}

		public override string ContentType
		{
			get
			{
				return headers["Content-Type"];
			}
			set
			{
				if (value == null)
					headers.Remove("Content-Type");
				else
					headers.Set("Content-Type", value);
			}
		}

		/// <summary>
		/// The cookies of the responses are stored here, and those it holds for the server are sent
		/// with the request; null uses no cookies.
		/// </summary>
		public CookieContainer CookieContainer { get; set; }

		public override Stream GetRequestStream()
		{
			if (body == null)
				body = new MemoryStream();
			return body;
		}

		/// <summary>
		/// Sends the request and reads the response head. A 4xx or 5xx status throws a WebException
		/// of status ProtocolError with the response.
		/// </summary>
		public override WebResponse GetResponse()
		{
			if (response == null)
			{
				try
				{
					response = Send();
				}
				catch (HttpException ex)
				{
					throw HttpExceptionHelper.GetWebException(ex, null);
				}
			}

			var status = (int)response.StatusCode;
			if (status >= 400)
				throw new WebException(TextUtils.Format("The remote server returned an error: ({0}) {1}.", status, response.StatusDescription), null, WebExceptionStatus.ProtocolError, response);

			return response;
		}

		/// <summary>
		/// Logs the error of a request that failed and closes its connection, unless the error
		/// hands this request's response on; closing that response ends the connection then.
		/// </summary>
		public void Failed(Exception error)
		{
			LogHelper.Log(this, LogLevel.Error, "HTTP", "Request failed: {0}", error.Message);
			ztrju current;
			lock (sync)
				current = connection;
			var webError = error as WebException;
			if (current != null && (response == null || webError == null || webError.Response != response))
				current.Close();
		}

		/// <summary>
		/// Aborts the exchange; a blocked read or write ends in a WebException of status
		/// RequestCanceled.
		/// </summary>
		public void Cancel()
		{
			ztrju current;
			lock (sync)
			{
				canceled = true;
				current = connection;
			}
			if (current != null)
				current.Abort();
		}

		private HttpResponse Send()
		{
			var data = body != null ? body.ToArray() : null;
			var credential = credentials != null ? credentials.GetCredential(uri, "Basic") : null;
			string authorization = null;
			if (credential != null)
			{
				string scheme, parameter;
				if (creator.AuthenticationCache.TryGetAuthentication(credential.UserName, credential.Password, uri.Host, uri.Port, uri.AbsolutePath, out scheme, out parameter))
					authorization = scheme + " " + parameter;
			}

			string realm = null, userName = null, password = null, basic = null;
			while (true)
			{
				var current = Connect(realm);
				HttpResponseStream received;
				try
				{
					var head = Encoding.Latin1.GetBytes(GetHead(data, authorization));
					current.Stream.Write(head, 0, head.Length);
					if (data != null)
						current.Stream.Write(data, 0, data.Length);

					received = new HttpResponseStream(current.Stream, method, current.Close);
				}
				catch
				{
					current.Close();
					throw;
				}
				LogHelper.Log(this, LogLevel.Info, "HTTP", "Received response: {0} {1}.", (int)received.StatusCode, received.StatusDescription);

				if (received.StatusCode == HttpStatusCode.Unauthorized && basic == null)
				{
					// A Basic challenge is answered once, with the request's own credentials or
					// with those that succeeded before for the same protection space.
					received.HttpHeaders.ForEach((name, value) =>
					{
						if (realm == null && string.Equals(name, "WWW-Authenticate", StringComparison.OrdinalIgnoreCase))
							realm = GetBasicRealm(value);
					});
					if (realm != null)
					{
						current.hgmih = realm;
						current.hyyom = "Basic";
						if (credential != null)
						{
							userName = credential.UserName;
							password = credential.Password;
						}
						else
						{
							current.FindCredentials(out userName, out password);
						}
					}
					if (userName != null)
					{
						basic = Convert.ToBase64String(EncodingTools.UTF8.GetBytes(userName + ":" + password));
						authorization = "Basic " + basic;
						received.Close();
						continue;
					}
				}
				else if (basic != null && received.StatusCode != HttpStatusCode.Unauthorized)
				{
					current.StoreCredentials(userName, password);
					creator.AuthenticationCache.AddAuthentication(userName, password, uri.Host, uri.Port, uri.AbsolutePath, "Basic", basic);
				}

				return new HttpResponse(received, this, method, uri, current.Cipher, CookieContainer);
			}
		}

		private ztrju Connect(string realm)
		{
			var secure = uri.Scheme == "https";
			var current = new ztrju(uri.DnsSafeHost, uri.Port, secure, TextUtils.Format("{0}://{1}:{2}", uri.Scheme, uri.DnsSafeHost, uri.Port), creator.SocketFactory, creator);
			current.nuayb = timeout;
			current.ldiof = creator.LogWriter;
			current.Proxy = creator.Proxy;
			current.hgmih = realm;
			current.hyyom = realm != null ? "Basic" : null;
			lock (sync)
			{
				if (canceled)
					throw new HttpException("The request was canceled.", WebExceptionStatus.RequestCanceled);
				connection = current;
			}

			LogHelper.Log(this, LogLevel.Info, "HTTP", "Connecting to {0}:{1}.", uri.DnsSafeHost, uri.Port);
			current.Open();
			return current;
		}

		private string GetHead(byte[] data, string authorization)
		{
			var head = new StringBuilder();
			head.Append(method).Append(' ').Append(uri.PathAndQuery).Append(" HTTP/1.1\r\n");
			LogHelper.Log(this, LogLevel.Info, "HTTP", "Sending request: {0} {1} HTTP/1.1", method, uri.PathAndQuery);

			if (headers["Host"] == null)
				head.Append("Host: ").Append(uri.Authority).Append("\r\n");
			headers.ForEach((name, value) => head.Append(name).Append(": ").Append(value).Append("\r\n"));
			if (data != null)
				head.Append("Content-Length: ").Append(data.Length).Append("\r\n");
			if (headers["Connection"] == null)
				head.Append("Connection: close\r\n");
			if (CookieContainer != null)
			{
				var cookies = CookieContainer.GetCookieHeader(uri);
				if (cookies.Length > 0)
					head.Append("Cookie: ").Append(cookies).Append("\r\n");
			}
			if (authorization != null)
				head.Append("Authorization: ").Append(authorization).Append("\r\n");
			return head.Append("\r\n").ToString();
		}

		/// <summary>
		/// The realm of a Basic challenge (empty when it names none); null when the challenge is
		/// not Basic.
		/// </summary>
		private static string GetBasicRealm(string challenge)
		{
			if (challenge == null || !challenge.TrimStart().StartsWith("Basic", StringComparison.OrdinalIgnoreCase))
				return null;

			var start = challenge.IndexOf("realm=", StringComparison.OrdinalIgnoreCase);
			if (start < 0)
				return string.Empty;

			return challenge.Substring(start + 6).Split(',')[0].Trim().Trim('"');
		}
	}
}
