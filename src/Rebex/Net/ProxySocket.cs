using System.Net;
using System.Net.Sockets;
using System.Text;
using Rebex.Net.Internal;

namespace Rebex.Net
{
	/// <summary>
	/// An ISocket over a TCP socket that connects straight to the server or through a proxy.
	/// </summary>
	public class ProxySocket : ISocket
	{
		private readonly Proxy proxy;
		private readonly Socket socket;

		public ProxySocket(Proxy proxy)
		{
			this.proxy = proxy;
			socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
			socket.NoDelay = true;
		}

		public int Timeout
		{
			get
			{
				return socket.ReceiveTimeout == 0 ? -1 : socket.ReceiveTimeout;
			}
			set
			{
				socket.ReceiveTimeout = socket.SendTimeout = value < 0 ? 0 : value;
			}
		}

		public int SendBufferSize
		{
			get { return socket.SendBufferSize; }
			set { socket.SendBufferSize = value; }
		}

		public int ReceiveBufferSize
		{
			get { return socket.ReceiveBufferSize; }
			set { socket.ReceiveBufferSize = value; }
		}

		public EndPoint RemoteEndPoint
		{
			get
			{
				var endPoint = socket.RemoteEndPoint as IPEndPoint;
				if (endPoint != null && endPoint.Address.IsIPv4MappedToIPv6)
					return new IPEndPoint(endPoint.Address.MapToIPv4(), endPoint.Port);
				return endPoint;
			}
		}

		/// <summary>
		/// Connects to the server; through an HttpConnect proxy, the proxy is asked to open a
		/// tunnel to it, which is then used as the connection.
		/// </summary>
		public void Connect(string serverName, int serverPort)
		{
			if (proxy == null || proxy.ProxyType == ProxyType.None)
			{
				socket.Connect(serverName, serverPort);
				return;
			}

			socket.Connect(proxy.Host, proxy.Port);
			var target = TextUtils.Format("{0}:{1}", serverName, serverPort);
			var request = Encoding.ASCII.GetBytes(TextUtils.Format("CONNECT {0} HTTP/1.1\r\nHost: {0}\r\n\r\n", target));
			Send(request, 0, request.Length);

			// The answer is read one byte at a time so that nothing past its headers is taken.
			var answer = new StringBuilder();
			var one = new byte[1];
			while (!answer.ToString().EndsWith("\r\n\r\n"))
			{
				if (Receive(one, 0, 1) == 0)
					throw new HttpException("The proxy closed the connection.", WebExceptionStatus.ConnectFailure);
				answer.Append((char)one[0]);
			}

			var status = answer.ToString().Split(' ');
			if (status.Length < 2 || status[1] != "200")
				throw new HttpException(TextUtils.Format("The proxy refused to connect to {0}: {1}", target, answer.ToString().Split('\r')[0]), WebExceptionStatus.ConnectFailure);
		}

		public int Send(byte[] buffer, int offset, int count)
		{
			return socket.Send(buffer, offset, count, SocketFlags.None);
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			return socket.Receive(buffer, offset, count, SocketFlags.None);
		}

		public void Close()
		{
			socket.Close();
		}
	}
}
