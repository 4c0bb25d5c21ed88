/*
 * Specializes the connection for HTTP requests created by one HttpRequestCreator. It enlarges
 * socket buffers when settings ask for it. It runs TLS with client certificates, offers kjzha as
 * the application protocol and resumes sessions cached per endpoint or per connection name. It
 * stores and finds working credentials in the creator's shared pnxac cache.
 */
using System;
using System.Net;
using Rebex.Net;
using Rebex.Security.Certificates;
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
            // Taken from the creator, so every connection built by that creator shares one
            // credential store.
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
            // Only a ProxySocket gets the larger buffers; a factory-made socket of another type is
            // returned unchanged.
            if (requestCreator.Settings.UseLargeBuffers)
            {
                ProxySocket proxySocket = socket as ProxySocket;
                if (proxySocket != null)
                {
                    // 4194304 bytes is 4 MiB for each direction.
                    proxySocket.SendBufferSize = 4194304;
                    proxySocket.ReceiveBufferSize = 4194304;
                }
            }
            return socket;
        }

        protected override ISocket fadby(ISocket socket, out TlsCipher cipher)
        {
            HttpSettings settings = requestCreator.Settings;
            // The callback turns a message into a WebException with status RequestCanceled; the
            // base Open rethrows WebException as it is.
            TlsParameters tlsParams = settings.fsjsn(null, requestCreator, host, message => new WebException(message, WebExceptionStatus.RequestCanceled));
            // Certificates in jxuor answer the server's request first; the handler from the
            // settings is asked only when there are none.
            tlsParams.CertificateRequestHandler = new oggkj(jxuor, tlsParams.CertificateRequestHandler);
            tlsParams.SetApplicationLayerProtocols(new string[] { kjzha });
            // When dfqym returns a socket, it is used with cipher ajkjv and no session is looked
            // up or saved.
            ISocket upgraded = dovwz.dfqym(null, settings, socket, tlsParams);
            if (upgraded != null)
            {
                cipher = TlsCipher.ajkjv;
                return upgraded;
            }
            IPEndPoint endPoint = socket.RemoteEndPoint as IPEndPoint;
            string endPointKey = endPoint != null ? bxvmz.jfdxf("{0}[{1}]", connectionName, endPoint) : null;
            TlsSession session = endPointKey != null ? requestCreator.fbnep(endPointKey) : null;
            // The lookup order is the exact endpoint, then the connection name, then the session
            // from the settings.
            tlsParams.Session = session ?? requestCreator.fbnep(connectionName) ?? settings.SslSession;
            TlsSocket tlsSocket = TlsSocket.klcwd(socket, settings.zyuop);
            tlsSocket.Timeout = nuayb;
            tlsSocket.LogWriter = ldiof;
            tlsSocket.Parameters = tlsParams;
            tlsSocket.Negotiate();
            // Saves the negotiated session under both keys. It returns false while the socket has
            // no session, so sessionSaver stays set and a later nnrck can try again.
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
            // This is the first save attempt, made right after Negotiate.
            nnrck();
            cipher = tlsSocket.Cipher;
            return tlsSocket;
        }

        /// <summary>
        /// Clears sessionSaver after a successful save, so each negotiated session is stored once.
        /// </summary>
        public void nnrck()
        {
            if (sessionSaver != null && sessionSaver())
            {
                sessionSaver = null;
            }
        }

        /// <summary>
        /// The key comes from the base properties, so hgmih and hyyom must be set to the server's
        /// challenge before storing or finding.
        /// </summary>
        protected override void pzowj(string userName, string password)
        {
            credentialCache.svitk(cxcke, uofal, oiawa, hgmih, hyyom, userName, password);
        }

        protected override bool ibpsw(out string userName, out string password)
        {
            return credentialCache.ikmxc(cxcke, uofal, oiawa, hgmih, hyyom, out userName, out password);
        }
    }
}
