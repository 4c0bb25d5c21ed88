using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using Rebex;
using Rebex.Net;
using Rebex.Net.Internal;

namespace drabedex
{
    /// <summary>
    /// One connection to a server, made secure when asked. Errors of the connection are thrown as
    /// HttpException with the WebExceptionStatus they stand for.
    /// </summary>
    internal abstract class pspzx
    {
        private readonly string host;

        private readonly int port;

        private readonly bool secure;

        private readonly ISocketFactory socketFactory;

        private readonly object sync = new object();

        private ISocket socket;

        private volatile bool aborted;

        protected pspzx(string host, int port, bool secure, ISocketFactory socketFactory)
        {
            this.host = host;
            this.port = port;
            this.secure = secure;
            this.socketFactory = socketFactory;
            cxcke = secure ? "https" : "http";
            uofal = host;
            oiawa = port;
            kjzha = "http/1.1";
            nuayb = -1;
        }

        /// <summary>The scheme, first key of the credentials that succeeded.</summary>
        public string cxcke { get; }

        /// <summary>The host.</summary>
        public string uofal { get; }

        /// <summary>The port.</summary>
        public int oiawa { get; }

        /// <summary>The realm of the server's authentication challenge.</summary>
        public string hgmih { get; set; }

        /// <summary>The authentication scheme of the server's challenge, e.g. "Basic".</summary>
        public string hyyom { get; set; }

        /// <summary>Timeout of the connection in milliseconds; -1 means none.</summary>
        public int nuayb { get; set; }

        public ILogWriter ldiof { get; set; }

        /// <summary>The application protocol offered in the TLS handshake.</summary>
        public string kjzha { get; }

        /// <summary>The proxy a socket of the default kind connects through.</summary>
        public Proxy Proxy { get; set; }

        public Stream Stream { get; private set; }

        /// <summary>The cipher of a secure connection; null otherwise.</summary>
        public TlsCipher Cipher { get; private set; }

        /// <summary>Makes the socket (the factory's when set) and connects it.</summary>
        protected virtual ISocket hlquj()
        {
            ISocket created = socketFactory != null ? socketFactory.CreateSocket() : new ProxySocket(Proxy);
            lock (sync)
            {
                socket = created;
            }
            if (aborted)
            {
                created.Close();
            }
            created.Timeout = nuayb;
            created.Connect(host, port);
            return created;
        }

        protected abstract ISocket fadby(ISocket socket, out TlsCipher cipher);

        /// <summary>Stores credentials that succeeded.</summary>
        protected virtual void pzowj(string userName, string password)
        {
        }

        /// <summary>Finds credentials that succeeded before.</summary>
        protected virtual bool ibpsw(out string userName, out string password)
        {
            userName = null;
            password = null;
            return false;
        }

        public void StoreCredentials(string userName, string password)
        {
            pzowj(userName, password);
        }

        public bool FindCredentials(out string userName, out string password)
        {
            return ibpsw(out userName, out password);
        }

        /// <summary>Connects, and runs TLS over the connection when it is secure.</summary>
        public void Open()
        {
            try
            {
                ISocket connected = hlquj();
                if (secure)
                {
                    TlsCipher cipher;
                    connected = fadby(connected, out cipher);
                    Cipher = cipher;
                }
                lock (sync)
                {
                    socket = connected;
                }
                if (aborted)
                {
                    connected.Close();
                }
                Stream = new SocketStream(connected, ex => Fail(ex, WebExceptionStatus.ReceiveFailure));
            }
            catch (WebException)
            {
                throw;
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException || ex is AuthenticationException || ex is ObjectDisposedException)
            {
                throw Fail(ex, ex is AuthenticationException ? WebExceptionStatus.SecureChannelFailure : WebExceptionStatus.ConnectFailure);
            }
        }

        /// <summary>Ends the exchange: a blocked read or write ends in RequestCanceled.</summary>
        public void Abort()
        {
            aborted = true;
            Close();
        }

        public void Close()
        {
            ISocket current;
            lock (sync)
            {
                current = socket;
            }
            if (current != null)
            {
                current.Close();
            }
        }

        private Exception Fail(Exception ex, WebExceptionStatus status)
        {
            if (ex is HttpException || ex is WebException)
            {
                return ex;
            }
            if (aborted)
            {
                return new HttpException("The request was canceled.", WebExceptionStatus.RequestCanceled, ex);
            }
            for (Exception inner = ex; inner != null; inner = inner.InnerException)
            {
                SocketException socketError = inner as SocketException;
                if (socketError != null && socketError.SocketErrorCode == SocketError.TimedOut)
                {
                    return new HttpException("The operation has timed out.", WebExceptionStatus.Timeout, ex);
                }
            }
            return new HttpException(ex.Message, status, ex);
        }
    }
}
