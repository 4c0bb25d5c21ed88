namespace Rebex.Net
{
	public enum ProxyType
	{
		/// <summary>
		/// Connects straight to the server.
		/// </summary>
		None,

		/// <summary>
		/// Connects through an HTTP proxy that is asked to open a tunnel with CONNECT.
		/// </summary>
		HttpConnect,
	}

	/// <summary>
	/// The proxy the connections are made through.
	/// </summary>
	public class Proxy
	{
		public Proxy()
		{
		}

		public Proxy(ProxyType proxyType, string host, int port)
		{
			ProxyType = proxyType;
			Host = host;
			Port = port;
		}

		public ProxyType ProxyType { get; set; }

		public string Host { get; set; }

		public int Port { get; set; }
	}
}
