/*
 * Implements an HTTP client with blocking methods to download and upload bytes, strings, files and
 * form values. Public methods check their arguments, default upload verbs to POST, and call
 * private ...Core methods that all run through DoRequest. DoRequest resolves the Uri against
 * BaseAddress, appends QueryString, creates and registers an HttpRequest, copies headers,
 * credentials and timeout onto it, and runs a callback that writes the body and reads the reply.
 * GetRequestStream and GetResponseStream add progress reporting when handlers are attached, and
 * GetResponseStream records the reply headers. Cancel aborts registered requests; OpenRead and
 * OpenWrite keep theirs registered until the returned stream is closed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Rebex.Internal;
using Rebex.Net.Internal;

namespace Rebex.Net
{
	// overview: http://msdn.microsoft.com/en-us/library/ms144190.aspx
	// as implemented: http://msdn.microsoft.com/en-us/library/system.net.webclient.aspx

	public partial class WebClient : IDisposable
	{
		/// <summary>
		/// Guards the requests dictionary, which calling threads, asynchronous workers and stream
		/// close callbacks all modify.
		/// </summary>
		private readonly object syncRoot;
		/// <summary>
		/// Source of the per-instance numbers passed into the logging context created in the
		/// constructor.
		/// </summary>
		private static int nextInstanceId;

		private readonly int instanceId;
		private readonly Context baseContext;
		private readonly HttpRequestCreator creator;

		private ICredentials credentials;
		/// <summary>
		/// Requests that Cancel can abort. Only the keys matter; every value added is null.
		/// </summary>
		private Dictionary<HttpRequest, object> requests;

		/// <summary>
		/// Milliseconds copied onto each request. The Timeout setter stores -1 for inputs below 1.
		/// </summary>
		private int timeout;
		private string baseAddress;
		private WebHeaderCollection headers;
		/// <summary>
		/// Set by GetResponseStream and by closing an OpenWrite stream, so it holds whichever
		/// response this client read last.
		/// </summary>
		private WebHeaderCollection responseHeaders;
		private NameValueCollection queryString;
		private Encoding encoding = Encoding.UTF8;

		private EventHandler<WebClientProgressChangedEventArgs> uploadProgressChanged;
		private EventHandler<WebClientProgressChangedEventArgs> downloadProgressChanged;

		public WebClient()
			: this(new HttpRequestCreator())
		{
		}

		/// <summary>
		/// Protected so a derived client can supply its own creator. The creator also backs the
		/// logging context, proxy, log writer, settings and socket factory exposed here.
		/// </summary>
		protected WebClient(HttpRequestCreator creator)
		{
			if (creator == null)
				throw new ArgumentNullException("creator");

			syncRoot = new object();
			instanceId = Interlocked.Increment(ref nextInstanceId); // not thread-safe without InterLocked
			baseContext = creator.Context.CreateContext(GetType(), instanceId);

			requests = new Dictionary<HttpRequest, object>();
			queryString = new NameValueCollection();

			this.creator = creator;
			// Default of 60000 ms, one minute.
			this.timeout = 60000;
		}

		public int Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				// Accepts -1, 0, or values from 1000 up. For example, 0 is stored as -1, 500
				// throws, 1000 is kept, and -5 throws.
				if (value < -1)
					throw ExceptionStore.Initialize("value", value, "Timeout is out of range of valid values.");
				if (value < 1)
					value = -1;
				else if (value < 1000)
					throw ExceptionStore.Initialize("value", value, "Minimal value is 1000.");

				timeout = value;
			}
		}

		/// <summary>
		/// Not kept on the client; reads and writes go straight to the creator.
		/// </summary>
		public ILogWriter LogWriter
		{
			get
			{
				return creator.LogWriter;
			}
			set
			{
				creator.LogWriter = value;
			}
		}

		public Proxy Proxy
		{
			get
			{
				return creator.Proxy;
			}
			set
			{
				creator.Proxy = value;
			}
		}

		public void SetSocketFactory(ISocketFactory factory)
		{
			creator.SetSocketFactory(factory);
		}

		public string BaseAddress
		{
			get
			{
				return baseAddress;
			}
			set
			{
				baseAddress = value;
			}
		}

		/// <summary>
		/// Created lazily. Even after null is assigned, the next read creates a fresh empty
		/// collection instead of returning null.
		/// </summary>
		public WebHeaderCollection Headers
		{
			get
			{
				if (headers != null)
					return headers;

				return headers = new WebHeaderCollection();
			}
			set
			{
				headers = value;
			}
		}

		/// <summary>
		/// Read-only. Before any response has been read, the getter returns a new empty collection.
		/// </summary>
		public WebHeaderCollection ResponseHeaders
		{
			get
			{
				if (responseHeaders != null)
					return responseHeaders;

				return responseHeaders = new WebHeaderCollection();
			}
		}

		public ICredentials Credentials
		{
			get
			{
				return credentials;
			}
			set
			{
				// Accepts only NetworkCredential instances or null; for example, assigning a
				// CredentialCache throws ArgumentException.
				if (value is NetworkCredential)
					credentials = value;
				else if (value == null)
					credentials = null;
				else
					throw new ArgumentException("Only NetworkCredential values are supported.", "value");
			}
		}

		public HttpSettings Settings
		{
			get
			{
				return creator.Settings;
			}
		}

		public event EventHandler<SslCertificateValidationEventArgs> ValidatingCertificate
		{
			add
			{
				creator.ValidatingCertificate += value;
			}
			remove
			{
				creator.ValidatingCertificate -= value;
			}
		}

		public Encoding Encoding
		{
			get
			{
				return encoding;
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");

				encoding = value;
			}
		}

		public NameValueCollection QueryString
		{
			get
			{
				return queryString;
			}
			set
			{
				// Null resets the property to an empty collection, so
				// EnsureAbsoluteUriWithQueryString can read Count without a null check.
				queryString = value ?? new NameValueCollection();
			}
		}

		/// <summary>
		/// Lock-free subscribe: the loop retries CompareExchange until no other thread changed the
		/// delegate between the read and the swap, so concurrent subscriptions are not lost.
		/// </summary>
		public event EventHandler<WebClientProgressChangedEventArgs> UploadProgressChanged
		{
			add
			{
				var oldValue = uploadProgressChanged;
				EventHandler<WebClientProgressChangedEventArgs> assumedValue;
				do
				{
					assumedValue = oldValue;
					var newValue = (EventHandler<WebClientProgressChangedEventArgs>)Delegate.Combine(assumedValue, value);
					oldValue = Interlocked.CompareExchange(ref uploadProgressChanged, newValue, assumedValue);
				} while (oldValue != assumedValue);
			}
			// Same retry loop as add, but using Delegate.Remove.
			remove
			{
				var oldValue = uploadProgressChanged;
				EventHandler<WebClientProgressChangedEventArgs> assumedValue;
				do
				{
					assumedValue = oldValue;
					var newValue = (EventHandler<WebClientProgressChangedEventArgs>)Delegate.Remove(assumedValue, value);
					oldValue = Interlocked.CompareExchange(ref uploadProgressChanged, newValue, assumedValue);
				} while (oldValue != assumedValue);
			}
		}

		/// <summary>
		/// Uses the same compare-and-swap pattern as UploadProgressChanged.
		/// </summary>
		public event EventHandler<WebClientProgressChangedEventArgs> DownloadProgressChanged
		{
			add
			{
				var oldValue = downloadProgressChanged;
				EventHandler<WebClientProgressChangedEventArgs> assumedValue;
				do
				{
					assumedValue = oldValue;
					var newValue = (EventHandler<WebClientProgressChangedEventArgs>)Delegate.Combine(assumedValue, value);
					oldValue = Interlocked.CompareExchange(ref downloadProgressChanged, newValue, assumedValue);
				} while (oldValue != assumedValue);
			}
			remove
			{
				var oldValue = downloadProgressChanged;
				EventHandler<WebClientProgressChangedEventArgs> assumedValue;
				do
				{
					assumedValue = oldValue;
					var newValue = (EventHandler<WebClientProgressChangedEventArgs>)Delegate.Remove(assumedValue, value);
					oldValue = Interlocked.CompareExchange(ref downloadProgressChanged, newValue, assumedValue);
				} while (oldValue != assumedValue);
			}
		}

		[BlockingOperation]
		public Stream OpenRead(string uri)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return OpenRead(absoluteUri);
		}

		[BlockingOperation]
		public Stream OpenRead(Uri uri)
		{
			return OpenReadCore(uri);
		}

		/// <summary>
		/// Passes requestAsync as true, so DoRequest leaves the request registered after returning.
		/// The wrapper's close action unregisters it, which lets Cancel abort a stream the caller
		/// is still reading. If getting the response throws, DoRequest unregisters the request
		/// itself.
		/// </summary>
		private Stream OpenReadCore(Uri uri)
		{
			return DoRequest(uri, "GET", true, req =>
				{
					var stream = GetResponseStream(req);
					return new StreamWrapper(stream, () =>
												 {
													 lock (syncRoot)
													 {
														 requests.Remove(req);
													 }
												 });
				});
		}

		[BlockingOperation]
		public WebHeaderCollection GetHeaders(string uri)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return GetHeaders(absoluteUri);
		}

		[BlockingOperation]
		public WebHeaderCollection GetHeaders(Uri uri)
		{
			return GetHeadersCore(uri);
		}

		/// <summary>
		/// Sends HEAD and drains the body, then returns the headers that GetResponseStream stored
		/// in the responseHeaders field.
		/// </summary>
		private WebHeaderCollection GetHeadersCore(Uri uri)
		{
			return DoRequest(uri, "HEAD", req =>
				{
					using (var stream = GetResponseStream(req))
					{
						ReadUntilEof(stream);
					}
					return responseHeaders;
				});
		}

		[BlockingOperation]
		public byte[] DownloadData(string uri)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return DownloadData(absoluteUri);
		}

		[BlockingOperation]
		public byte[] DownloadData(Uri uri)
		{
			return DownloadDataCore(uri);
		}

		private byte[] DownloadDataCore(Uri uri)
		{
			return DoRequest(uri, "GET", req =>
				{
					using (var stream = GetResponseStream(req))
					{
						return ReadUntilEof(stream);
					}
				});
		}

		[BlockingOperation]
		public string DownloadString(string uri)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return DownloadString(absoluteUri);
		}

		[BlockingOperation]
		public string DownloadString(Uri uri)
		{
			return DownloadStringCore(uri);
		}

		private string DownloadStringCore(Uri uri)
		{
			return DoRequest(uri, "GET", req =>
				{
					using (var stream = GetResponseStream(req))
					{
						return StreamTools.ReadWholeText(stream, encoding);
					}
				});
		}

		[BlockingOperation]
		public void DownloadFile(string uri, string filePath)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			DownloadFile(absoluteUri, filePath);
		}

		[BlockingOperation]
		public void DownloadFile(Uri uri, string filePath)
		{
			if (filePath == null)
				throw new ArgumentNullException("filePath");
			if (filePath == string.Empty)
				throw new ArgumentException("File path cannot be empty.", "filePath");

			DownloadFileCore(uri, filePath);
		}

		/// <summary>
		/// The target is opened with FileMode.Create before the request is made, so an existing
		/// file is truncated even if the request then fails. File open errors are turned into
		/// WebException by the supplied factory.
		/// </summary>
		private void DownloadFileCore(Uri uri, string filePath)
		{
			using (var destination = MyFileStream.Open(filePath, FileMode.Create, FileAccess.Write, FileShare.Read, (message, ex) => new WebException(message, ex)))
			{
				DoRequest(uri, "GET", req =>
					{
						using (var source = GetResponseStream(req))
						{
							source.CopyTo(destination);
						}
					});
			}
		}

		[BlockingOperation]
		public Stream OpenWrite(string uri)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return OpenWriteCore(absoluteUri, "POST");
		}

		[BlockingOperation]
		public Stream OpenWrite(Uri uri)
		{
			return OpenWriteCore(uri, "POST");
		}

		[BlockingOperation]
		public Stream OpenWrite(string uri, string method)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return OpenWrite(absoluteUri, method);
		}

		[BlockingOperation]
		public Stream OpenWrite(Uri uri, string method)
		{
			if (method == null)
				method = "POST";

			return OpenWriteCore(uri, method);
		}

		/// <summary>
		/// Opens the request stream with length -1, meaning an unknown size for progress reporting.
		/// Closing the wrapper completes the exchange: the response is fetched, its headers are
		/// kept and it is closed. The request is unregistered in finally even when GetResponse
		/// throws, and that exception escapes from Close.
		/// </summary>
		private Stream OpenWriteCore(Uri uri, string method)
		{
			return DoRequest(uri, method, true, req =>
				{
					var stream = GetRequestStream(req, -1);
					return new StreamWrapper(stream, () =>
					{
						try
						{
							var response = req.GetResponse();
							responseHeaders = response.Headers;
							response.Close();
						}
						finally
						{
							lock (syncRoot)
							{
								requests.Remove(req);
							}
						}
					});
				});
		}

		[BlockingOperation]
		public byte[] UploadData(string uri, byte[] data)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadData(absoluteUri, data);
		}

		[BlockingOperation]
		public byte[] UploadData(Uri uri, byte[] data)
		{
			return UploadData(uri, null, data);
		}

		[BlockingOperation]
		public byte[] UploadData(string uri, string method, byte[] data)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadData(absoluteUri, method, data);
		}

		[BlockingOperation]
		public byte[] UploadData(Uri uri, string method, byte[] data)
		{
			if (data == null)
				throw new ArgumentNullException("data");

			if (method == null)
				method = "POST";

			return UploadDataCore(uri, method, data);
		}

		/// <summary>
		/// The body is written and its stream closed before the reply is requested; data.Length
		/// serves as the progress total.
		/// </summary>
		private byte[] UploadDataCore(Uri uri, string method, byte[] data)
		{
			return DoRequest(uri, method, req =>
				{
					using (var stream = GetRequestStream(req, data.Length))
					{
						stream.Write(data, 0, data.Length);
					}
					using (var stream = GetResponseStream(req))
					{
						return ReadUntilEof(stream);
					}
				});
		}

		[BlockingOperation]
		public string UploadString(string uri, string data)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadString(absoluteUri, data);
		}

		[BlockingOperation]
		public string UploadString(Uri uri, string data)
		{
			return UploadString(uri, null, data);
		}

		[BlockingOperation]
		public string UploadString(string uri, string method, string data)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadString(absoluteUri, method, data);
		}

		[BlockingOperation]
		public string UploadString(Uri uri, string method, string data)
		{
			if (method == null)
				method = "POST";

			return UploadStringCore(uri, method, data);
		}

		private string UploadStringCore(Uri uri, string method, string data)
		{
			return DoRequest(uri, method, req =>
				{
					// Counts encoded bytes first so the progress total matches what WriteAllText
					// sends; for example, "é" is one char but 2 bytes in UTF-8.
					long byteCount = encoding.GetByteCount(data);
					using (var stream = GetRequestStream(req, byteCount))
					{
						StreamTools.WriteAllText(data, stream, encoding);
					}
					using (var stream = GetResponseStream(req))
					{
						return StreamTools.ReadWholeText(stream, encoding);
					}
				});
		}

		[BlockingOperation]
		public byte[] UploadFile(string uri, string filePath)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadFile(absoluteUri, filePath);
		}

		[BlockingOperation]
		public byte[] UploadFile(Uri uri, string filePath)
		{
			return UploadFile(uri, null, filePath);
		}

		[BlockingOperation]
		public byte[] UploadFile(string uri, string method, string filePath)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadFile(absoluteUri, method, filePath);
		}

		[BlockingOperation]
		public byte[] UploadFile(Uri uri, string method, string filePath)
		{
			if (filePath == null)
				throw new ArgumentNullException("filePath");
			if (filePath == string.Empty)
				throw new ArgumentException("File path cannot be empty.", "filePath");

			if (method == null)
				method = "POST";

			return UploadFileCore(uri, method, filePath);
		}

		/// <summary>
		/// The file is opened read-only with FileShare.Read, and its length becomes the upload
		/// size. The file is closed before the reply is read.
		/// </summary>
		private byte[] UploadFileCore(Uri uri, string method, string filePath)
		{
			return DoRequest(uri, method, req =>
				{
					using (var source = MyFileStream.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read, (message, ex) => new WebException(message, ex)))
					{
						var contentLength = source.Length;
						using (var destination = GetRequestStream(req, contentLength))
						{
							source.CopyTo(destination);
						}
					}
					using (var stream = GetResponseStream(req))
					{
						return ReadUntilEof(stream);
					}
				});
		}

		[BlockingOperation]
		public byte[] UploadValues(string uri, NameValueCollection values)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadValues(absoluteUri, values);
		}

		[BlockingOperation]
		public byte[] UploadValues(Uri uri, NameValueCollection values)
		{
			return UploadValues(uri, null, values);
		}

		[BlockingOperation]
		public byte[] UploadValues(string uri, string method, NameValueCollection values)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadValues(absoluteUri, method, values);
		}

		[BlockingOperation]
		public byte[] UploadValues(Uri uri, string method, NameValueCollection values)
		{
			if (values == null)
				throw new ArgumentNullException("values");

			if (method == null)
				method = "POST";

			return UploadValuesCore(uri, method, values);
		}

		private byte[] UploadValuesCore(Uri uri, string method, NameValueCollection values)
		{
			return DoRequest(uri, method, req =>
				{
					// The content type is set before the request stream is opened. The form length
					// is computed with the same encoding used to write the form.
					req.ContentType = "application/x-www-form-urlencoded";

					var contentLength = HttpUtils.GetUrlEncodedFormLength(values, encoding);
					using (var stream = GetRequestStream(req, contentLength))
					{
						HttpUtils.WriteUrlEncodedForm(values, stream, encoding);
					}
					using (var stream = GetResponseStream(req))
					{
						return ReadUntilEof(stream);
					}
				});
		}

		/// <summary>
		/// Copies the whole stream into memory; an empty body gives a zero-length array, not null.
		/// </summary>
		private byte[] ReadUntilEof(Stream source)
		{
			var targetStream = new MemoryStream();
			source.CopyTo(targetStream);
			return targetStream.ToArray();
		}

		/// <summary>
		/// The handler is read once into a local, so the check and the later calls use the same
		/// delegate even if it is unsubscribed meanwhile. Handlers attached after this point are
		/// not notified for this stream. contentLength is the expected total, with -1 meaning
		/// unknown.
		/// </summary>
		private Stream GetRequestStream(HttpRequest request, long contentLength)
		{
			var stream = request.GetRequestStream();

			var onProgressChanged = uploadProgressChanged;
			if (onProgressChanged != null)
			{
				var observableStream = new ObservableStream(stream, null, -1, contentLength);
				observableStream.WriteProgressChanged += (sender, e) => onProgressChanged(this, new WebClientProgressChangedEventArgs(e));
				return observableStream;
			}

			return stream;
		}

		/// <summary>
		/// Requests the response, records its headers on the client, and reports read progress
		/// against the response ContentLength when a download handler is attached.
		/// </summary>
		private Stream GetResponseStream(HttpRequest request)
		{
			var response = (HttpResponse)request.GetResponse();
			responseHeaders = response.Headers;

			var responseLength = response.ContentLength;
			var stream = response.GetResponseStream();

			var onProgressChanged = downloadProgressChanged;
			if (onProgressChanged != null)
			{
				var observableStream = new ObservableStream(stream, null, responseLength, -1);
				observableStream.ReadProgressChanged += (sender, e) => onProgressChanged(this, new WebClientProgressChangedEventArgs(e));
				stream = observableStream;
			}
			return stream;
		}

		/// <summary>
		/// Resolves a relative Uri against BaseAddress when one is set, then requires an absolute
		/// http or https Uri. QueryString is appended only when it has entries and the Uri has no
		/// query of its own. It is always encoded as UTF-8, whatever Encoding is set to. For
		/// example, a relative "a" with QueryString x=1 becomes the base followed by "a?x=1".
		/// </summary>
		private Uri EnsureAbsoluteUriWithQueryString(Uri absoluteUri)
		{
			if (absoluteUri == null)
				throw new ArgumentNullException("uri");

			if (!absoluteUri.IsAbsoluteUri && BaseAddress != null && BaseAddress != string.Empty)
				absoluteUri = new Uri(new Uri(BaseAddress), absoluteUri);

			if (!absoluteUri.IsAbsoluteUri)
				throw new ArgumentException("Uri cannot be relative.", "uri");

			if (absoluteUri.Scheme != "http" && absoluteUri.Scheme != "https")
				throw new WebException("Unsupported scheme in uri.");

			const char queryMarker = '?';
			var length = absoluteUri.AbsolutePath.Length;

			if (queryString.Count > 0 && string.IsNullOrEmpty(absoluteUri.Query))
			{
				// Appending is also skipped when the path already ends with the marker character.
				if (length == 0 || absoluteUri.AbsolutePath[length - 1] != queryMarker)
				{
					var queryBuffer = new MemoryStream();
					queryBuffer.WriteByte((byte)queryMarker);
					HttpUtils.WriteUrlEncodedForm(queryString, queryBuffer, EncodingTools.UTF8);
					// Only the first Length bytes of the buffer are decoded, since GetBuffer may
					// return a larger array; the form text is read back as ASCII.
					absoluteUri = new Uri(absoluteUri.AbsoluteUri + EncodingTools.ASCII.GetString(queryBuffer.GetBuffer(), 0, (int)queryBuffer.Length));
				}
			}

			return absoluteUri;
		}

		/// <summary>
		/// Adapter for callbacks with no result. It passes requestAsync as false, so the request is
		/// always unregistered when the call ends.
		/// </summary>
		private void DoRequest(Uri uri, string method, Action<HttpRequest> action)
		{
			DoRequest<object>(uri, method, false, req =>
			{
				action(req);
				return null;
			});
		}

		private T DoRequest<T>(Uri uri, string method, Func<HttpRequest, T> act)
		{
			return DoRequest(uri, method, false, act);
		}

		/// <summary>
		/// Central request path. The request is registered under the lock before it is configured,
		/// so Cancel can reach it from then on. If the callback fails, the request is told of the
		/// exception and the original is rethrown. The request is removed afterwards unless
		/// requestAsync is true and the call succeeded; in that case the returned stream's close
		/// action must remove it.
		/// </summary>
		private T DoRequest<T>(Uri uri, string method, bool requestAsync, Func<HttpRequest, T> act)
		{
			var absoluteUri = EnsureAbsoluteUriWithQueryString(uri);

			HttpRequest request;
			lock (syncRoot)
				requests.Add(request = creator.Create(absoluteUri), null);

			ContextLogger.Log(baseContext, LogLevel.Info, "HTTP", "Created new HTTP request ({0}) provided by {1}({2}).", request.Id, creator.GetType(), creator.InstanceId);

			var failed = false;

			try
			{
				request.Method = method;
				// Reads the Headers property rather than the field, so an empty collection is
				// created when none was set.
				request.Headers = HeaderTools.Clone(Headers);
				request.Credentials = Credentials;
				request.Timeout = timeout;

				return act(request);
			}
			catch (Exception ex)
			{
				failed = true;
				request.Failed(ex);
				throw;
			}
			finally
			{
				if (failed || !requestAsync)
				{
					lock (syncRoot)
						requests.Remove(request);
				}
			}
		}

		/// <summary>
		/// Aborts every registered request, including streams still open from OpenRead or
		/// OpenWrite, then clears the registry. A later close action then removes a key that is no
		/// longer present, which Dictionary.Remove tolerates.
		/// </summary>
		public void Cancel()
		{
			lock (syncRoot)
			{
				foreach (var request in requests.Keys)
				{
					ContextLogger.Log(baseContext, LogLevel.Info, "HTTP", "Canceling HTTP request ({0}).", request.Id);
					request.Cancel();
				}
				requests.Clear();
			}
		}

		public void Dispose()
		{
			
		}

		/// <summary>
		/// Runs a callback after the wrapped stream's own close logic. OpenRead uses it to
		/// unregister its request; OpenWrite also uses it to read the response.
		/// </summary>
		private sealed class StreamWrapper : WrappingStream
		{
			private Action onClose;

			public StreamWrapper(Stream stream, Action onClose)
				: base(stream)
			{
				this.onClose = onClose;
			}

			protected override void OnClose()
			{
				base.OnClose();
				if (onClose != null)
					onClose();
			}
		}

	}
}
