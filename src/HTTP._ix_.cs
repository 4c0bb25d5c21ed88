using System;
using System.IO;
using System.Net;
using System.Collections.Specialized;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Certificates;
using WebClient = Rebex.Net.WebClient;
namespace drabedex
{
    /// <summary>synchronization for async operation on client channel</summary>
    internal sealed class ejeus
    {
        /// <summary>Sending on closed channel</summary>
        public const string yaykr = "Could not send data. (Send) channel is invalid/disposed.";

        /// <summary>Receiving on closed channel</summary>
        public const string kmvph = "Could not receive data. (Receive) channel is invalid/disposed.";

        /// <summary>Channel not started</summary>
        public const string nrlpb = "The channel is not started. Call method Start first.";

        private readonly fsjpp waitFlag;

        private readonly fsjpp startFlag;

        private readonly fsjpp stopFlag;

        private readonly aqlik<object> disposedTask;

        private readonly fsjpp sendFlag;

        private readonly fsjpp receiveFlag;

        private readonly aqlik<int> completionTask;

        private bool closing;

        private bool receiveOpen;

        private bool sendOpen;

        private bool failed;

        private fsjpp signalFlag;

        private pommz<Exception> lastException;

        public ejeus()
        {
            waitFlag = new fsjpp();
            startFlag = new fsjpp();
            stopFlag = new fsjpp();
            sendFlag = new fsjpp();
            receiveFlag = new fsjpp();
            // yiirt is created before ecigi is assigned below, because the ecigi setter may read
            // it.
            yiirt = new fsjpp();
            disposedTask = new aqlik<object>();
            completionTask = new aqlik<int>();
            // Starts with both directions closed, no failure, and xrdio set to tohpt. ecigi is
            // assigned false, so its setter never reaches yiirt here.
            yheek = (vrlrx = false);
            xrdio = pommz<Exception>.tohpt;
            ecigi = false;
        }

        public bool yheek
        {
            get
            {
                return receiveOpen;
            }
            set
            {
                receiveOpen = value;
            }
        }

        public bool vrlrx
        {
            get
            {
                return sendOpen;
            }
            set
            {
                sendOpen = value;
            }
        }

        public bool motqc
        {
            get
            {
                return failed;
            }
            private set
            {
                failed = value;
            }
        }

        public bool ecigi
        {
            get
            {
                return closing;
            }
            set
            {
                // Signals yiirt only on the change from not closing to closing, only while sending
                // is still open, and only under the same xrdio.zmlnw test that cvdvn applies
                // before it stores an exception. Setting true again while already closing signals
                // nothing.
                if (!closing && value && vrlrx)
                {
                    if (xrdio.zmlnw)
                    {
                        yiirt.ikahc();
                    }
                }
                // The flag is stored whatever the checks above decide, so setting false re-arms
                // the setter and a later true can signal yiirt again.
                closing = value;
            }
        }

        /// <summary>Gets the task that completes when this object is disposed (channel closed).</summary>
        public Task uqxie
        {
            get
            {
                return disposedTask.nrudl;
            }
        }

        public void cvdvn(Exception exception = null)
        {
            if (exception != null)
            {
                // xrdio is replaced only while xrdio.zmlnw holds. motqc is set for every non-null
                // exception, even when the stored one is kept.
                if (xrdio.zmlnw)
                {
                    xrdio = exception;
                }
                motqc = true;
            }
            // Sending is closed on every call, including calls with no exception. tqvxx and atcaz
            // rely on this to close the send side without touching motqc or xrdio.
            vrlrx = false;
        }

        public void lqdpd()
        {
            yheek = false;
        }

        public bool bksvm()
        {
            // Both directions open only when startFlag.ikahc() returns true. On false, vrlrx and
            // yheek keep their previous values.
            bool flag = startFlag.ikahc();
            if (flag)
            {
                vrlrx = (yheek = true);
            }
            return flag;
        }

        public bool ktyna()
        {
            // This closes both directions but leaves disposedTask alone. Disposal is signalled
            // only through yknua.
            bool flag = stopFlag.ikahc();
            if (flag)
            {
                vrlrx = (yheek = false);
            }
            return flag;
        }

        /// <summary>
        /// Unlike bksvm and ktyna, this returns the flag result without changing vrlrx or yheek.
        /// The same holds for bbofa and jswfi.
        /// </summary>
        public bool aluoh()
        {
            return sendFlag.ikahc();
        }

        public bool bbofa()
        {
            return receiveFlag.ikahc();
        }

        public bool duhew
        {
            get
            {
                return startFlag.ixieo;
            }
        }

        public Task nmgpz
        {
            get
            {
                return completionTask.nrudl;
            }
        }

        /// <summary>
        /// Returns completionTask itself rather than only its task nmgpz, so callers outside this
        /// class can also act on it.
        /// </summary>
        public aqlik<int> eojrd
        {
            get
            {
                return completionTask;
            }
        }

        public fsjpp yiirt
        {
            get
            {
                return signalFlag;
            }
            private set
            {
                signalFlag = value;
            }
        }

        public pommz<Exception> xrdio
        {
            get
            {
                return lastException;
            }
            set
            {
                lastException = value;
            }
        }

        /// <summary>prepare with reset error states</summary>
        public void tqvxx()
        {
            // Neither call here passes an exception, so motqc and xrdio keep their values. Only
            // vrlrx and yheek become false, send side first.
            cvdvn();
            lqdpd();
        }

        public bool jswfi()
        {
            return waitFlag.ikahc();
        }

        /// <summary>throws an exception -> disposed client access</summary>
        /// <typeparam name="TObject">client object type</typeparam>
        public void auiib<TObject>()
        {
            // Disposal is read from the task's IsCompleted, which is also true for a faulted or
            // canceled task, not only for one completed by yknua.
            if (disposedTask.nrudl.IsCompleted)
            {
                throw new ObjectDisposedException(typeof(TObject).FullName);
            }
        }

        /// <summary>throws an exception with a specified message -> disposed client access</summary>
        /// <typeparam name="TObject">client object type</typeparam>
        /// <param name="objectName">description of closed object</param>
        public void vgreg<TObject>(string objectName)
        {
            if (disposedTask.nrudl.IsCompleted)
            {
                throw new ObjectDisposedException(typeof(TObject).FullName, objectName);
            }
        }

        public void vhydx(Func<Exception, Exception> wrap)
        {
            if (!vrlrx)
            {
                // The message repeats the constant yaykr as a literal, so editing one without the
                // other makes them differ. wrap lets the caller choose the exception type thrown
                // around the InvalidOperationException.
                throw wrap(new InvalidOperationException("Could not send data. (Send) channel is invalid/disposed."));
            }
        }

        public void juttz(Func<Exception, Exception> wrap)
        {
            if (!yheek)
            {
                // Same literal-versus-constant pairing as vhydx, here with kmvph.
                throw wrap(new InvalidOperationException("Could not receive data. (Receive) channel is invalid/disposed."));
            }
        }

        public void bytbu(Func<Exception, Exception> wrap)
        {
            if (!startFlag.ixieo)
            {
                // Same literal-versus-constant pairing, here with nrlpb. It checks the same
                // startFlag.ixieo value that duhew reports.
                throw wrap(new InvalidOperationException("The channel is not started. Call method Start first."));
            }
        }

        public void yknua()
        {
            // Completing disposedTask is what makes auiib and vgreg throw from now on. This call
            // does not close the send or receive side.
            disposedTask.otaeo(null);
        }

        public void atcaz()
        {
            cvdvn();
            // The send side is closed before completionTask gets 0, so code continuing from nmgpz
            // already sees vrlrx as false.
            completionTask.otaeo(0);
        }
    }

    internal static class phfvz
    {
        /// <summary>Gets information about current assembly.</summary>
        public static vhklx cwssl()
        {
            return new vhklx(ceeur.qvvqz, "Http", 9313, "7.0.9313", ".NET Framework 4.6-4.8", hmsec.hfzlj);
        }
    }
}

namespace Rebex.Legacy
{
    /// <summary>
    /// WebClient extensions adding back the Begin/End methods to the WebClient class.
    /// </summary>
    public static class WebClientExtensions
    {
        /// <summary>
        /// Adds the BeginOpenRead method removed from the WebClient class.
        /// It starts an asynchronous reading of a stream from the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenRead(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            // Each wrapper only forwards to a separate WebClient member. The string and Uri
            // overloads use different members, and the End methods pass the IAsyncResult on
            // unchanged.
            return instance.BeginOpenReadAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginOpenRead method removed from the WebClient class.
        /// It starts an asynchronous reading of a stream from the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenRead(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginOpenReadAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the EndOpenRead method removed from the WebClient class.
        /// It ends an asynchronous reading of a stream from the provided URI.
        /// </summary>
        public static Stream EndOpenRead(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndOpenReadAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginGetHeaders method removed from the WebClient class.
        /// It starts an asynchronous request for the headers.
        /// </summary>
        public static IAsyncResult BeginGetHeaders(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            return instance.BeginGetHeadersAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginGetHeaders method removed from the WebClient class.
        /// It starts an asynchronous request for the headers.
        /// </summary>
        public static IAsyncResult BeginGetHeaders(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginGetHeadersAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the EndGetHeaders method removed from the WebClient class.
        /// It ends an asynchronous request for the headers.
        /// </summary>
        public static WebHeaderCollection EndGetHeaders(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndGetHeadersAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginDownloadData method removed from the WebClient class.
        /// It starts an asynchronous download of data.
        /// </summary>
        public static IAsyncResult BeginDownloadData(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadDataAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginDownloadData method removed from the WebClient class.
        /// It starts an asynchronous download of data.
        /// </summary>
        public static IAsyncResult BeginDownloadData(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadDataAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the EndDownloadData method removed from the WebClient class.
        /// It ends an asynchronous download of data.
        /// </summary>
        public static byte[] EndDownloadData(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndDownloadDataAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginDownloadString method removed from the WebClient class.
        /// It starts an asynchronous download of string.
        /// </summary>
        public static IAsyncResult BeginDownloadString(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadStringAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginDownloadString method removed from the WebClient class.
        /// It starts an asynchronous download of string.
        /// </summary>
        public static IAsyncResult BeginDownloadString(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadStringAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the EndDownloadString method removed from the WebClient class.
        /// It ends an asynchronous download of string.
        /// </summary>
        public static string EndDownloadString(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndDownloadStringAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginDownloadFile method removed from the WebClient class.
        /// It starts an async downloading of a file from the specified URI to file.
        /// </summary>
        public static IAsyncResult BeginDownloadFile(this WebClient instance, string uri, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadFileAsync(uri, filePath, callback, state);
        }

        /// <summary>
        /// Adds the BeginDownloadFile method removed from the WebClient class.
        /// It starts an async downloading of a file from the specified URI to file.
        /// </summary>
        public static IAsyncResult BeginDownloadFile(this WebClient instance, Uri uri, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginDownloadFileAsync(uri, filePath, callback, state);
        }

        /// <summary>
        /// Adds the EndDownloadFile method removed from the WebClient class.
        /// It ends an async downloading of a file from the specified URI to file.
        /// </summary>
        public static void EndDownloadFile(this WebClient instance, IAsyncResult asyncResult)
        {
            instance.EndDownloadFileAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginOpenWrite method removed from the WebClient class.
        /// It starts an async writing of a stream to the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenWrite(this WebClient instance, string uri, AsyncCallback callback, object state)
        {
            return instance.BeginOpenWriteAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginOpenWrite method removed from the WebClient class.
        /// It starts an async writing of a stream to the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenWrite(this WebClient instance, Uri uri, AsyncCallback callback, object state)
        {
            return instance.BeginOpenWriteAsync(uri, callback, state);
        }

        /// <summary>
        /// Adds the BeginOpenWrite method removed from the WebClient class.
        /// It starts an async writing of a stream to the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenWrite(this WebClient instance, string uri, string method, AsyncCallback callback, object state)
        {
            return instance.BeginOpenWriteAsync(uri, method, callback, state);
        }

        /// <summary>
        /// Adds the BeginOpenWrite method removed from the WebClient class.
        /// It starts an async writing of a stream to the provided URI.
        /// </summary>
        public static IAsyncResult BeginOpenWrite(this WebClient instance, Uri uri, string method, AsyncCallback callback, object state)
        {
            return instance.BeginOpenWriteAsync(uri, method, callback, state);
        }

        /// <summary>
        /// Adds the EndOpenWrite method removed from the WebClient class.
        /// It ends an async writing of a stream to the provided URI.
        /// </summary>
        public static Stream EndOpenWrite(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndOpenWriteAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginUploadData method removed from the WebClient class.
        /// It starts an async uploading data to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadData(this WebClient instance, string uri, byte[] data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadDataAsync(uri, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadData method removed from the WebClient class.
        /// It starts an async uploading data to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadData(this WebClient instance, Uri uri, byte[] data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadDataAsync(uri, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadData method removed from the WebClient class.
        /// It starts an async uploading data to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadData(this WebClient instance, string uri, string method, byte[] data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadDataAsync(uri, method, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadData method removed from the WebClient class.
        /// It starts an async uploading data to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadData(this WebClient instance, Uri uri, string method, byte[] data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadDataAsync(uri, method, data, callback, state);
        }

        /// <summary>
        /// Adds the EndUploadData method removed from the WebClient class.
        /// It ends an async uploading data to the specified URI.
        /// </summary>
        public static byte[] EndUploadData(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndUploadDataAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginUploadString method removed from the WebClient class.
        /// It starts an async uploading string to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadString(this WebClient instance, string uri, string data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadStringAsync(uri, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadString method removed from the WebClient class.
        /// It starts an async uploading string to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadString(this WebClient instance, Uri uri, string data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadStringAsync(uri, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadString method removed from the WebClient class.
        /// It starts an async uploading string to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadString(this WebClient instance, string uri, string method, string data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadStringAsync(uri, method, data, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadString method removed from the WebClient class.
        /// It starts an async uploading string to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadString(this WebClient instance, Uri uri, string method, string data, AsyncCallback callback, object state)
        {
            return instance.BeginUploadStringAsync(uri, method, data, callback, state);
        }

        /// <summary>
        /// Adds the EndUploadString method removed from the WebClient class.
        /// It ends an async uploading string to the specified URI.
        /// </summary>
        public static string EndUploadString(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndUploadStringAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginUploadFile method removed from the WebClient class.
        /// It starts an async uploading specified local file to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadFile(this WebClient instance, string uri, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginUploadFileAsync(uri, filePath, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadFile method removed from the WebClient class.
        /// It starts an async uploading specified local file to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadFile(this WebClient instance, Uri uri, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginUploadFileAsync(uri, filePath, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadFile method removed from the WebClient class.
        /// It starts an async uploading specified local file to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadFile(this WebClient instance, string uri, string method, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginUploadFileAsync(uri, method, filePath, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadFile method removed from the WebClient class.
        /// It starts an async uploading specified local file to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadFile(this WebClient instance, Uri uri, string method, string filePath, AsyncCallback callback, object state)
        {
            return instance.BeginUploadFileAsync(uri, method, filePath, callback, state);
        }

        /// <summary>
        /// Adds the EndUploadFile method removed from the WebClient class.
        /// It ends an async uploading specified local file to the specified URI.
        /// </summary>
        public static byte[] EndUploadFile(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndUploadFileAsync(asyncResult);
        }

        /// <summary>
        /// Adds the BeginUploadValues method removed from the WebClient class.
        /// It starts an async uploading name/values collection to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadValues(this WebClient instance, string uri, NameValueCollection values, AsyncCallback callback, object state)
        {
            return instance.BeginUploadValuesAsync(uri, values, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadValues method removed from the WebClient class.
        /// It starts an async uploading name/values collection to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadValues(this WebClient instance, Uri uri, NameValueCollection values, AsyncCallback callback, object state)
        {
            return instance.BeginUploadValuesAsync(uri, values, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadValues method removed from the WebClient class.
        /// It starts an async uploading name/values collection to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadValues(this WebClient instance, string uri, string method, NameValueCollection values, AsyncCallback callback, object state)
        {
            return instance.BeginUploadValuesAsync(uri, method, values, callback, state);
        }

        /// <summary>
        /// Adds the BeginUploadValues method removed from the WebClient class.
        /// It starts an async uploading name/values collection to the specified URI.
        /// </summary>
        public static IAsyncResult BeginUploadValues(this WebClient instance, Uri uri, string method, NameValueCollection values, AsyncCallback callback, object state)
        {
            return instance.BeginUploadValuesAsync(uri, method, values, callback, state);
        }

        /// <summary>
        /// Adds the EndUploadValues method removed from the WebClient class.
        /// It ends an async uploading name/values collection to the specified URI.
        /// </summary>
        public static byte[] EndUploadValues(this WebClient instance, IAsyncResult asyncResult)
        {
            return instance.EndUploadValuesAsync(asyncResult);
        }
    }
}

namespace drabedex
{
    internal class ztrju : pspzx
    {
        private readonly string connectionName;

        private readonly string host;

        private readonly HttpRequestCreator requestCreator;

        private readonly pnxac credentialCache;

        private Func<bool> sessionSaver;

        private CertificateCollection clientCertificates;

        public ztrju(string host, int port, bool secure, string connectionName, ISocketFactory socketFactory, HttpRequestCreator requestCreator)
            : base(host, port, secure, socketFactory)
        {
            this.connectionName = connectionName;
            this.host = host;
            this.requestCreator = requestCreator;
            // The credential store is taken from requestCreator once, at construction, and used
            // for every later pzowj and ibpsw call.
            credentialCache = requestCreator.upftn;
        }

        public string phnuu
        {
            get
            {
                return connectionName;
            }
        }

        public CertificateCollection jxuor
        {
            get
            {
                return clientCertificates;
            }
            set
            {
                clientCertificates = value;
            }
        }

        protected override ISocket hlquj()
        {
            ISocket socket = base.hlquj();
            // 4194304 bytes is 4 × 1024 × 1024, i.e. 4 MiB for each direction. Only ProxySocket
            // instances get it; any other ISocket keeps its default buffer sizes.
            if (requestCreator.Settings.UseLargeBuffers)
            {
                ProxySocket proxySocket = socket as ProxySocket;
                if (proxySocket != null)
                {
                    proxySocket.SendBufferSize = 4194304;
                    proxySocket.ReceiveBufferSize = 4194304;
                }
            }
            return socket;
        }

        protected override ISocket fadby(ISocket socket, out TlsCipher cipher)
        {
            HttpSettings settings = requestCreator.Settings;
            // The factory passed to fsjsn turns a message into a WebException with status
            // RequestCanceled.
            TlsParameters tlsParams = settings.fsjsn(null, requestCreator, host, (string message) => new WebException(message, WebExceptionStatus.RequestCanceled));
            // jxuor is read here, at connect time, and wrapped around whatever handler fsjsn set.
            // Certificates assigned after this call do not affect this handshake.
            tlsParams.CertificateRequestHandler = new oggkj(jxuor, tlsParams.CertificateRequestHandler);
            tlsParams.SetApplicationLayerProtocols(new string[] { kjzha });
            // When dfqym returns a socket, it is used as-is with cipher ajkjv. No saved session is
            // looked up and none is stored for it, because sessionSaver is left untouched.
            ISocket upgraded = dovwz.dfqym(null, settings, socket, tlsParams);
            if (upgraded != null)
            {
                cipher = TlsCipher.ajkjv;
                return upgraded;
            }
            IPEndPoint iPEndPoint = socket.RemoteEndPoint as IPEndPoint;
            string endPointKey = ((iPEndPoint != null) ? bxvmz.jfdxf("{0}[{1}]", connectionName, iPEndPoint) : null);
            TlsSession session = ((endPointKey != null) ? requestCreator.fbnep(endPointKey) : null);
            // Session lookup order: the endpoint-specific entry, then the entry for
            // connectionName, then settings.SslSession. With no IPEndPoint the first step is
            // skipped.
            tlsParams.Session = session ?? requestCreator.fbnep(connectionName) ?? settings.SslSession;
            TlsSocket tlsSocket = TlsSocket.klcwd(socket, settings.zyuop);
            // Timeout, log writer and parameters must all be set before Negotiate, because the
            // handshake runs inside that call.
            tlsSocket.Timeout = nuayb;
            tlsSocket.LogWriter = ldiof;
            tlsSocket.Parameters = tlsParams;
            tlsSocket.Negotiate();
            // The saver stores the negotiated session under both keys, endpoint first, then
            // connection name. It returns false while tlsSocket.Session is null, so sessionSaver
            // stays set and a later nnrck call can retry.
            sessionSaver = () =>
            {
                session = tlsSocket.Session;
                if (session == null)
                {
                    return false;
                }
                if (endPointKey != null)
                {
                    requestCreator.sribs(session, endPointKey);
                }
                requestCreator.sribs(session, connectionName);
                return true;
            };
            // This runs right after Negotiate. If no session is available yet, the saver is kept
            // for later nnrck calls instead of being dropped.
            nnrck();
            cipher = tlsSocket.Cipher;
            return tlsSocket;
        }

        public void nnrck()
        {
            // A successful save clears the saver, so each handshake stores its session at most
            // once. A later fadby call replaces the saver.
            if (sessionSaver != null && sessionSaver())
            {
                sessionSaver = null;
            }
        }

        protected override void pzowj(string userName, string password)
        {
            // The credential entry is keyed by cxcke, uofal, oiawa, hgmih and hyyom in this order.
            // ibpsw reads with the same five values, so both calls must change together or stored
            // credentials are no longer found.
            credentialCache.svitk(cxcke, uofal, oiawa, hgmih, hyyom, userName, password);
        }

        protected override bool ibpsw(out string userName, out string password)
        {
            return credentialCache.ikmxc(cxcke, uofal, oiawa, hgmih, hyyom, out userName, out password);
        }
    }
}
