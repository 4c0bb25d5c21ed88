using System;
using System.Net;
using System.Threading;
using drabedex;
using Rebex.Internal;
using Rebex.Net.Internal;

namespace Rebex.Net
{
	/// <summary>
	/// Creates HTTP and HTTPS requests that share its settings, proxy, socket factory, log writer,
	/// certificate validation and caches.
	/// </summary>
	public class HttpRequestCreator
	{
		private static int nextInstanceId;

		private readonly int instanceId;
		private readonly Context context;
		private readonly HttpSettings settings;
		private readonly pnxac credentials;
		private readonly TlsSessionCache sessionCache;
		private readonly HttpAuthenticationCache authenticationCache;
		private ILogWriter logWriter;
		private Proxy proxy;
		private ISocketFactory socketFactory;
		private EventHandler<SslCertificateValidationEventArgs> validatingCertificate;

		public HttpRequestCreator()
		{
			instanceId = Interlocked.Increment(ref nextInstanceId);
			context = new Context(() => logWriter, GetType(), instanceId);
			settings = new HttpSettings();
			credentials = new pnxac();
			sessionCache = new TlsSessionCache();
			authenticationCache = new HttpAuthenticationCache(this);
			proxy = new Proxy();
		}

		internal Context Context
		{
			get { return context; }
		}

		public int InstanceId
		{
			get { return instanceId; }
		}

		/// <summary>
		/// Receives the log of this creator and of its requests; null logs nothing.
		/// </summary>
		public ILogWriter LogWriter
		{
			get { return logWriter; }
			set { logWriter = value; }
		}

		public Proxy Proxy
		{
			get { return proxy; }
			set { proxy = value; }
		}

		public HttpSettings Settings
		{
			get { return settings; }
		}

		/// <summary>
		/// Raised for the certificate chain of each HTTPS server; with no handler the framework's
		/// validation decides.
		/// </summary>
		public event EventHandler<SslCertificateValidationEventArgs> ValidatingCertificate
		{
			add
			{
				lock (settings)
					validatingCertificate += value;
			}
			remove
			{
				lock (settings)
					validatingCertificate -= value;
			}
		}

		internal EventHandler<SslCertificateValidationEventArgs> ValidatingCertificateHandlers
		{
			get { return validatingCertificate; }
		}

		internal ISocketFactory SocketFactory
		{
			get { return socketFactory; }
		}

		/// <summary>
		/// The sockets of the requests are made by this factory; null makes ProxySockets.
		/// </summary>
		public void SetSocketFactory(ISocketFactory factory)
		{
			socketFactory = factory;
		}

		/// <summary>
		/// The credentials that succeeded, by protection space.
		/// </summary>
		internal pnxac upftn
		{
			get { return credentials; }
		}

		internal HttpAuthenticationCache AuthenticationCache
		{
			get { return authenticationCache; }
		}

		public HttpRequest Create(Uri uri)
		{
			return new HttpRequest(this, uri);
		}

		/// <summary>
		/// Makes WebRequest.Create give requests of this creator for http:// and https:// URIs.
		/// </summary>
		public void Register()
		{
			HttpNetFrameworkWebRequestCreate.Instance.SetCreator(this);
			WebRequest.RegisterPrefix("http://", HttpNetFrameworkWebRequestCreate.Instance);
			WebRequest.RegisterPrefix("https://", HttpNetFrameworkWebRequestCreate.Instance);
		}

		/// <summary>
		/// The cached TLS session stored under the key; null when there is none.
		/// </summary>
		internal TlsSession fbnep(string key)
		{
			return sessionCache.wbawi(key);
		}

		internal void sribs(TlsSession session, string key)
		{
			sessionCache.xzfqn(key, session);
		}

		internal void vuhie(LogLevel level, string area, string format, params object[] args)
		{
			ContextLogger.Log(context, level, area, format, args);
		}
	}
}
