/*
 * Adds Task-returning and Begin/End asynchronous forms of the client's blocking transfer methods.
 * Every public ...Async method and every internal Begin... method checks and normalizes its
 * arguments, then hands an AsyncMethod tag and a positional argument array to InvokeAsync.
 * InvokeAsync starts an AsyncResult whose worker switches on the tag and calls the matching
 * private ...Core method. Task methods go through StartTaskAsync, whose callback moves the
 * worker's value, cancellation or exception into a TaskCompletionSource. Begin methods return the
 * IAsyncResult, which the caller later passes to the matching End... method; that method rethrows
 * any failure as WebException.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Rebex.Internal;

namespace Rebex.Net
{
	public partial class WebClient
	{

		#region Async helpers
		/// <summary>
		/// Selects which Core operation the shared worker in InvokeAsync runs. The End methods also
		/// hand the same tag to AsyncResult.Extract.
		/// </summary>
		private enum AsyncMethod
		{
			OpenRead,
			GetHeaders,
			DownloadData,
			DownloadString,
			DownloadFile,
			OpenWrite,
			UploadData,
			UploadString,
			UploadFile,
			UploadValues
		}



		/// <summary>
		/// Creates and starts an AsyncResult whose worker casts the positional arguments by index.
		/// The order in every caller's array must therefore match the case here: the Uri first,
		/// then the verb or file path, then the payload. For example, UploadData expects { uri,
		/// method, data } and casts element 2 to byte[]. The worker lambda takes the client and tag
		/// as parameters instead of capturing them.
		/// </summary>
		private static IAsyncResult InvokeAsync(bool syncCompletedSynchronously, WebClient webClient, AsyncMethod method, AsyncCallback userCallback, object userState, params object[] arguments)
		{
			AsyncResult asyncResult;
			
			asyncResult = new AsyncResult(syncCompletedSynchronously, (p1, p2, p3) =>
				{
					var wc = (WebClient)p1;
					switch ((AsyncMethod)p2)
					{
						case AsyncMethod.OpenRead:
							return wc.OpenReadCore((Uri)p3[0]);
						case AsyncMethod.GetHeaders:
							return wc.GetHeadersCore((Uri)p3[0]);
						case AsyncMethod.DownloadData:
							return wc.DownloadDataCore((Uri)p3[0]);
						case AsyncMethod.DownloadString:
							return wc.DownloadStringCore((Uri)p3[0]);
						// DownloadFile has nothing to return, so the worker yields null. The Task
						// wrapper types the result as object for this reason.
						case AsyncMethod.DownloadFile:
							wc.DownloadFileCore((Uri)p3[0], (string)p3[1]);
							return null;
						case AsyncMethod.OpenWrite:
							return wc.OpenWriteCore((Uri)p3[0], (string)p3[1]);
						case AsyncMethod.UploadData:
							return wc.UploadDataCore((Uri)p3[0], (string)p3[1], (byte[])p3[2]);
						case AsyncMethod.UploadString:
							return wc.UploadStringCore((Uri)p3[0], (string)p3[1], (string)p3[2]);
						case AsyncMethod.UploadFile:
							return wc.UploadFileCore((Uri)p3[0], (string)p3[1], (string)p3[2]);
						case AsyncMethod.UploadValues:
							return wc.UploadValuesCore((Uri)p3[0], (string)p3[1], (NameValueCollection)p3[2]);
						// Only reached for a tag that has no case above. A new AsyncMethod member
						// added without a case makes its calls fail with this exception.
						default:
							throw new InvalidOperationException("Invalid asynchronous method.");
					}

				}, webClient, method, null, userCallback, userState, arguments);
			asyncResult.Start();
			return asyncResult;
		}

		/// <summary>
		/// Fetches the finished AsyncResult for this client and the accepted tags. The worker's
		/// return value comes back as the result and its recorded failure comes back through the
		/// out parameter; this method does not rethrow that failure itself.
		/// </summary>
		private static object EndInvoke(IAsyncResult asyncResult, WebClient webClient, string exceptionMethodName, out Exception exception, params Enum[] methods)
		{
			var ar = AsyncResult.Extract(asyncResult, webClient, exceptionMethodName, methods);
			exception = ar.Exception;
			return ar.Value;
		}



		#region Task factory
		/// <summary>
		/// Throwing variant used by the End... methods, so callers see WebException for any failed
		/// operation. When the worker failed with a WebException, the wrapper copies its Status and
		/// Response, so status checks on the caught exception still see the server's answer.
		/// </summary>
		private static object EndInvoke(IAsyncResult asyncResult, WebClient webClient, string exceptionMethodName, params Enum[] methods)
		{
			Exception exception;
			var result = EndInvoke(asyncResult, webClient, exceptionMethodName, out exception, methods);
			if (exception != null)
			{
				var webException = exception as WebException;
				if (webException != null)
					throw new WebException("An exception occurred in asynchronous method.", webException, webException.Status, webException.Response);

				throw new WebException("Asynchronous call exception.", exception);
			}
			return result;
		}

		private static bool IsHandledCompletedSynchronously(object state, AsyncMethod method)
		{
			return false;
		}

		/// <summary>
		/// Converts the worker's raw value into the type the task exposes. StartTaskAsync uses it
		/// only when a converter is supplied.
		/// </summary>
		private delegate T AsyncConvertResultFunc<out T, T1>(T1 source);

		/// <summary>
		/// Bridges the AsyncResult pattern to a Task. It creates a TaskCompletionSource carrying
		/// the caller's state as AsyncState, starts the operation with a completion callback, and
		/// returns the task at once. Every path of the callback settles the task through TrySet...
		/// calls, which leave an already settled task unchanged instead of throwing.
		/// </summary>
		private static Task<TResult> StartTaskAsync<TResult, TInnerResult>(WebClient webClient, AsyncMethod method, AsyncConvertResultFunc<TResult, TInnerResult> convertFunc, object state, params object[] argument)
		{
			var tcs = new TaskCompletionSource<TResult>(state);
			var completedSynchronously = IsHandledCompletedSynchronously(webClient, method);

			AsyncCallback callback = asyncResult =>
			{
				try
				{
					Exception exception;
					// Uses the non-throwing EndInvoke so the task faults with the worker's
					// original exception, not the WebException wrapper that the End... methods
					// produce.
					var innerResult = EndInvoke(asyncResult, webClient, null, out exception, method);
					if (exception == null)
					{
						TResult result;

						// Without a converter the raw value is cast straight to TResult. For
						// DownloadFile, null cast to object succeeds. A mismatched tag and TResult
						// would raise InvalidCastException, which the catch below puts on the
						// task.
						if (convertFunc != null)
							result = convertFunc((TInnerResult)innerResult);
						else
							result = (TResult)innerResult;
						tcs.TrySetResult(result);
					}
					else if (exception is OperationCanceledException)
					{
						tcs.TrySetCanceled();
					}
					else
					{
						tcs.TrySetException(exception);
					}
				}
				catch (OperationCanceledException)
				{
					tcs.TrySetCanceled();
				}
				catch (Exception ex)
				{
					tcs.TrySetException(ex);
				}
				finally
				{
					if (completedSynchronously)
					{
						var unobservedObservationCatcher = tcs.Task.Exception; // observe exception to prevent unobserved exception in the task
					}
				}
			};

			// The returned IAsyncResult is not kept; the task is the caller's only handle. The
			// state object goes both to the task and to the operation.
			InvokeAsync(true, webClient, method, callback, state, argument);
			return tcs.Task;
		}

		/// <summary>
		/// Shortcut for operations whose worker value already has the task's type, such as Stream
		/// for OpenRead or byte[] for UploadData.
		/// </summary>
		private static Task<TResult> StartTaskAsync<TResult>(WebClient webClient, AsyncMethod method, object state, params object[] argument)
		{
			return StartTaskAsync<TResult, TResult>(webClient, method, null, state, argument);
		}
		#endregion

		#endregion





		#region OpenReadAsync

		/// <summary>
		/// String overloads build a Uri that may still be relative. Resolution against BaseAddress
		/// happens later, inside the worker's request path. A malformed string throws
		/// UriFormatException here, on the calling thread, before anything starts.
		/// </summary>
		internal IAsyncResult BeginOpenReadAsync(string uri, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return InvokeAsync(false, this, AsyncMethod.OpenRead, callback, state, absoluteUri);
		}

		/// <summary>
		/// Errors from parsing the string or from argument checks escape synchronously. Request
		/// failures arrive only through the returned task.
		/// </summary>
		public Task<Stream> OpenReadAsync(string uri, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return StartTaskAsync<Stream>(this, AsyncMethod.OpenRead, state, absoluteUri);
		}

		internal IAsyncResult BeginOpenReadAsync(Uri uri, AsyncCallback callback, object state)
		{
			return InvokeAsync(false, this, AsyncMethod.OpenRead, callback, state, uri);
		}

		public Task<Stream> OpenReadAsync(Uri uri, object state = null)
		{
			return StartTaskAsync<Stream>(this, AsyncMethod.OpenRead, state, uri);
		}

		/// <summary>
		/// Takes the IAsyncResult from BeginOpenReadAsync. The stream it returns keeps its request
		/// registered with the client until the stream is closed, so Cancel can still abort it.
		/// </summary>
		internal Stream EndOpenReadAsync(IAsyncResult asyncResult)
		{
			return (Stream)EndInvoke(asyncResult, this, "OpenRead", AsyncMethod.OpenRead);
		}
		#endregion



		#region GetHeadersAsync

		internal IAsyncResult BeginGetHeadersAsync(string uri, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginGetHeadersAsync(absoluteUri, callback, state);
		}

		public Task<WebHeaderCollection> GetHeadersAsync(string uri, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return GetHeadersAsync(absoluteUri, state);
		}

		internal IAsyncResult BeginGetHeadersAsync(Uri uri, AsyncCallback callback, object state)
		{
			return InvokeAsync(false, this, AsyncMethod.GetHeaders, callback, state, uri);
		}

		public Task<WebHeaderCollection> GetHeadersAsync(Uri uri, object state = null)
		{
			return StartTaskAsync<WebHeaderCollection>(this, AsyncMethod.GetHeaders, state, uri);
		}

		/// <summary>
		/// Returns the same collection that ResponseHeaders exposes after the HEAD request
		/// completes.
		/// </summary>
		internal WebHeaderCollection EndGetHeadersAsync(IAsyncResult asyncResult)
		{
			return (WebHeaderCollection)EndInvoke(asyncResult, this, "GetHeaders", AsyncMethod.GetHeaders);
		}
		#endregion



		#region DownloadData

		internal IAsyncResult BeginDownloadDataAsync(string uri, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return InvokeAsync(false, this, AsyncMethod.DownloadData, callback, state, absoluteUri);
		}

		public Task<byte[]> DownloadDataAsync(string uri, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return StartTaskAsync<byte[]>(this, AsyncMethod.DownloadData, state, absoluteUri);
		}

		internal IAsyncResult BeginDownloadDataAsync(Uri uri, AsyncCallback callback, object state)
		{
			return InvokeAsync(false, this, AsyncMethod.DownloadData, callback, state, uri);
		}

		public Task<byte[]> DownloadDataAsync(Uri uri, object state = null)
		{
			return StartTaskAsync<byte[]>(this, AsyncMethod.DownloadData, state, uri);
		}

		/// <summary>
		/// The array holds the whole response body. A failed download is rethrown as WebException.
		/// </summary>
		internal byte[] EndDownloadDataAsync(IAsyncResult asyncResult)
		{
			return (byte[])EndInvoke(asyncResult, this, "DownloadData", AsyncMethod.DownloadData);
		}
		#endregion

		#region DownloadString

		internal IAsyncResult BeginDownloadStringAsync(string uri, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return InvokeAsync(false, this, AsyncMethod.DownloadString, callback, state, absoluteUri);
		}

		public Task<string> DownloadStringAsync(string uri, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return StartTaskAsync<string>(this, AsyncMethod.DownloadString, state, absoluteUri);
		}

		internal IAsyncResult BeginDownloadStringAsync(Uri uri, AsyncCallback callback, object state)
		{
			return InvokeAsync(false, this, AsyncMethod.DownloadString, callback, state, uri);
		}

		public Task<string> DownloadStringAsync(Uri uri, object state = null)
		{
			return StartTaskAsync<string>(this, AsyncMethod.DownloadString, state, uri);
		}

		/// <summary>
		/// The body is decoded with the client's Encoding as it was when the worker read the
		/// response.
		/// </summary>
		internal string EndDownloadStringAsync(IAsyncResult asyncResult)
		{
			return (string)EndInvoke(asyncResult, this, "DownloadString", AsyncMethod.DownloadString);
		}
		#endregion

		#region DownloadFile

		internal IAsyncResult BeginDownloadFileAsync(string uri, string filePath, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginDownloadFileAsync(absoluteUri, filePath, callback, state);
		}

		public Task DownloadFileAsync(string uri, string filePath, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return DownloadFileAsync(absoluteUri, filePath, state);
		}

		/// <summary>
		/// The path is checked before InvokeAsync, so a bad path throws synchronously instead of
		/// surfacing from End.... For example, an empty path throws ArgumentException and no
		/// request is created.
		/// </summary>
		internal IAsyncResult BeginDownloadFileAsync(Uri uri, string filePath, AsyncCallback callback, object state)
		{
			if (filePath == null)
				throw new ArgumentNullException("filePath");
			if (filePath == string.Empty)
				throw new ArgumentException("File path cannot be empty.", "filePath");
			return InvokeAsync(false, this, AsyncMethod.DownloadFile, callback, state, uri, filePath);
		}

		/// <summary>
		/// The task's result type is object because the worker yields null, so the returned Task
		/// carries no useful value.
		/// </summary>
		public Task DownloadFileAsync(Uri uri, string filePath, object state = null)
		{
			if (filePath == null)
				throw new ArgumentNullException("filePath");
			if (filePath == string.Empty)
				throw new ArgumentException("File path cannot be empty.", "filePath");
			return StartTaskAsync<object>(this, AsyncMethod.DownloadFile, state, uri, filePath);
		}

		/// <summary>
		/// Called only for its exception behavior; the null result is discarded.
		/// </summary>
		internal void EndDownloadFileAsync(IAsyncResult asyncResult)
		{
			EndInvoke(asyncResult, this, "DownloadFile", AsyncMethod.DownloadFile);
		}
		#endregion




		#region OpenWriteAsync
		/// <summary>
		/// With no verb given, OpenWrite uses POST. The overloads taking a method also turn null
		/// into POST, so the worker always receives a non-null verb.
		/// </summary>
		internal IAsyncResult BeginOpenWriteAsync(string uri, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return InvokeAsync(false, this, AsyncMethod.OpenWrite, callback, state, absoluteUri, "POST");
		}

		public Task<Stream> OpenWriteAsync(string uri, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return StartTaskAsync<Stream>(this, AsyncMethod.OpenWrite, state, absoluteUri, "POST");
		}

		internal IAsyncResult BeginOpenWriteAsync(Uri uri, AsyncCallback callback, object state)
		{
			return InvokeAsync(false, this, AsyncMethod.OpenWrite, callback, state, uri, "POST");
		}

		public Task<Stream> OpenWriteAsync(Uri uri, object state = null)
		{
			return StartTaskAsync<Stream>(this, AsyncMethod.OpenWrite, state, uri, "POST");
		}

		internal IAsyncResult BeginOpenWriteAsync(string uri, string method, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginOpenWriteAsync(absoluteUri, method, callback, state);
		}

		public Task<Stream> OpenWriteAsync(string uri, string method, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return OpenWriteAsync(absoluteUri, method, state);
		}

		internal IAsyncResult BeginOpenWriteAsync(Uri uri, string method, AsyncCallback callback, object state)
		{
			if (method == null)
				method = "POST";

			return InvokeAsync(false, this, AsyncMethod.OpenWrite, callback, state, uri, method);
		}

		public Task<Stream> OpenWriteAsync(Uri uri, string method, object state = null)
		{
			if (method == null)
				method = "POST";

			return StartTaskAsync<Stream>(this, AsyncMethod.OpenWrite, state, uri, method);
		}

		/// <summary>
		/// The returned stream holds the upload open. Closing it fetches the response, stores its
		/// headers in ResponseHeaders and unregisters the request, so errors from the response
		/// appear at Close rather than here.
		/// </summary>
		internal Stream EndOpenWriteAsync(IAsyncResult asyncResult)
		{
			return (Stream)EndInvoke(asyncResult, this, "OpenWrite", AsyncMethod.OpenWrite);
		}
		#endregion



		#region UploadDataAsync
		internal IAsyncResult BeginUploadDataAsync(string uri, byte[] data, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginUploadDataAsync(absoluteUri, data, callback, state);
		}

		public Task<byte[]> UploadDataAsync(string uri, byte[] data, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadDataAsync(absoluteUri, data, state);
		}

		/// <summary>
		/// Forwards a null method, which the full overload below replaces with POST.
		/// </summary>
		internal IAsyncResult BeginUploadDataAsync(Uri uri, byte[] data, AsyncCallback callback, object state)
		{
			return BeginUploadDataAsync(uri, null, data, callback, state);
		}

		public Task<byte[]> UploadDataAsync(Uri uri, byte[] data, object state = null)
		{
			return UploadDataAsync(uri, null, data, state);
		}

		internal IAsyncResult BeginUploadDataAsync(string uri, string method, byte[] data, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginUploadDataAsync(absoluteUri, method, data, callback, state);
		}

		public Task<byte[]> UploadDataAsync(string uri, string method, byte[] data, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadDataAsync(absoluteUri, method, data, state);
		}

		/// <summary>
		/// A null data array is rejected before anything starts, and a null method becomes POST.
		/// The arguments are stored as { uri, method, data } to match the UploadData case in
		/// InvokeAsync.
		/// </summary>
		internal IAsyncResult BeginUploadDataAsync(Uri uri, string method, byte[] data, AsyncCallback callback, object state)
		{
			if (data == null)
				throw new ArgumentNullException("data");

			if (method == null)
				method = "POST";

			return InvokeAsync(false, this, AsyncMethod.UploadData, callback, state, uri, method, data);
		}

		public Task<byte[]> UploadDataAsync(Uri uri, string method, byte[] data, object state = null)
		{
			if (data == null)
				throw new ArgumentNullException("data");

			if (method == null)
				method = "POST";

			return StartTaskAsync<byte[]>(this, AsyncMethod.UploadData, state, uri, method, data);
		}

		/// <summary>
		/// Returns the server's reply body as raw bytes.
		/// </summary>
		internal byte[] EndUploadDataAsync(IAsyncResult asyncResult)
		{
			return (byte[])EndInvoke(asyncResult, this, "UploadData", AsyncMethod.UploadData);
		}
		#endregion

		#region UploadStringAsync
		internal IAsyncResult BeginUploadStringAsync(string uri, string data, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginUploadStringAsync(absoluteUri, data, callback, state);
		}

		public Task<string> UploadStringAsync(string uri, string data, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadStringAsync(absoluteUri, data, state);
		}

		internal IAsyncResult BeginUploadStringAsync(Uri uri, string data, AsyncCallback callback, object state)
		{
			return BeginUploadStringAsync(uri, null, data, callback, state);
		}

		public Task<string> UploadStringAsync(Uri uri, string data, object state = null)
		{
			return UploadStringAsync(uri, null, data, state);
		}

		internal IAsyncResult BeginUploadStringAsync(string uri, string method, string data, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginUploadStringAsync(absoluteUri, method, data, callback, state);
		}

		public Task<string> UploadStringAsync(string uri, string method, string data, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadStringAsync(absoluteUri, method, data, state);
		}

		/// <summary>
		/// Only the verb is normalized here. The string payload is forwarded as given and encoded
		/// by the worker with the client's Encoding.
		/// </summary>
		internal IAsyncResult BeginUploadStringAsync(Uri uri, string method, string data, AsyncCallback callback, object state)
		{
			if (method == null)
				method = "POST";

			return InvokeAsync(false, this, AsyncMethod.UploadString, callback, state, uri, method, data);
		}

		public Task<string> UploadStringAsync(Uri uri, string method, string data, object state = null)
		{
			if (method == null)
				method = "POST";

			return StartTaskAsync<string>(this, AsyncMethod.UploadString, state, uri, method, data);
		}

		/// <summary>
		/// The reply is decoded with the same Encoding that was used to send the request body.
		/// </summary>
		internal string EndUploadStringAsync(IAsyncResult asyncResult)
		{
			return (string)EndInvoke(asyncResult, this, "UploadString", AsyncMethod.UploadString);
		}
		#endregion

		#region UploadFileAsync
		internal IAsyncResult BeginUploadFileAsync(string uri, string filePath, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginUploadFileAsync(absoluteUri, filePath, callback, state);
		}

		public Task<byte[]> UploadFileAsync(string uri, string filePath, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadFileAsync(absoluteUri, filePath, state);
		}

		internal IAsyncResult BeginUploadFileAsync(Uri uri, string filePath, AsyncCallback callback, object state)
		{
			return BeginUploadFileAsync(uri, null, filePath, callback, state);
		}

		public Task<byte[]> UploadFileAsync(Uri uri, string filePath, object state = null)
		{
			return UploadFileAsync(uri, null, filePath, state);
		}

		internal IAsyncResult BeginUploadFileAsync(string uri, string method, string filePath, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginUploadFileAsync(absoluteUri, method, filePath, callback, state);
		}

		public Task<byte[]> UploadFileAsync(string uri, string method, string filePath, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadFileAsync(absoluteUri, method, filePath, state);
		}

		/// <summary>
		/// A null or empty path throws synchronously. A path naming a file that cannot be opened
		/// fails only inside the worker and is delivered through End... or the task.
		/// </summary>
		internal IAsyncResult BeginUploadFileAsync(Uri uri, string method, string filePath, AsyncCallback callback, object state)
		{
			if (filePath == null)
				throw new ArgumentNullException("filePath");
			if (filePath == string.Empty)
				throw new ArgumentException("File path cannot be empty.", "filePath");

			if (method == null)
				method = "POST";

			return InvokeAsync(false, this, AsyncMethod.UploadFile, callback, state, uri, method, filePath);
		}

		public Task<byte[]> UploadFileAsync(Uri uri, string method, string filePath, object state = null)
		{
			if (filePath == null)
				throw new ArgumentNullException("filePath");
			if (filePath == string.Empty)
				throw new ArgumentException("File path cannot be empty.", "filePath");

			if (method == null)
				method = "POST";

			return StartTaskAsync<byte[]>(this, AsyncMethod.UploadFile, state, uri, method, filePath);
		}

		/// <summary>
		/// Returns the raw reply bytes; they are not decoded.
		/// </summary>
		internal byte[] EndUploadFileAsync(IAsyncResult asyncResult)
		{
			return (byte[])EndInvoke(asyncResult, this, "UploadFile", AsyncMethod.UploadFile);
		}
		#endregion

		#region UploadValuesAsync
		internal IAsyncResult BeginUploadValuesAsync(string uri, NameValueCollection values, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginUploadValuesAsync(absoluteUri, values, callback, state);
		}

		public Task<byte[]> UploadValuesAsync(string uri, NameValueCollection values, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadValuesAsync(absoluteUri, values, state);
		}

		internal IAsyncResult BeginUploadValuesAsync(Uri uri, NameValueCollection values, AsyncCallback callback, object state)
		{
			return BeginUploadValuesAsync(uri, null, values, callback, state);
		}

		public Task<byte[]> UploadValuesAsync(Uri uri, NameValueCollection values, object state = null)
		{
			return UploadValuesAsync(uri, null, values, state);
		}

		internal IAsyncResult BeginUploadValuesAsync(string uri, string method, NameValueCollection values, AsyncCallback callback, object state)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return BeginUploadValuesAsync(absoluteUri, method, values, callback, state);
		}

		public Task<byte[]> UploadValuesAsync(string uri, string method, NameValueCollection values, object state = null)
		{
			var absoluteUri = new Uri(uri, UriKind.RelativeOrAbsolute);
			return UploadValuesAsync(absoluteUri, method, values, state);
		}

		/// <summary>
		/// Only null values are rejected here; an empty collection is not refused and is passed on
		/// to the worker.
		/// </summary>
		internal IAsyncResult BeginUploadValuesAsync(Uri uri, string method, NameValueCollection values, AsyncCallback callback, object state)
		{
			if (values == null)
				throw new ArgumentNullException("values");

			if (method == null)
				method = "POST";

			return InvokeAsync(false, this, AsyncMethod.UploadValues, callback, state, uri, method, values);
		}

		public Task<byte[]> UploadValuesAsync(Uri uri, string method, NameValueCollection values, object state = null)
		{
			if (values == null)
				throw new ArgumentNullException("values");

			if (method == null)
				method = "POST";

			return StartTaskAsync<byte[]>(this, AsyncMethod.UploadValues, state, uri, method, values);
		}

		/// <summary>
		/// Rethrows any failure as WebException and otherwise returns the reply body.
		/// </summary>
		internal byte[] EndUploadValuesAsync(IAsyncResult asyncResult)
		{
			return (byte[])EndInvoke(asyncResult, this, "UploadValues", AsyncMethod.UploadValues);
		}
		#endregion

	}
}
