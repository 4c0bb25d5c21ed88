using System.Net;

namespace Rebex.Net
{
	/// <summary>
	/// A connected stream socket that the HTTP engine sends and receives through.
	/// </summary>
	public interface ISocket
	{
		/// <summary>
		/// Milliseconds a send or receive may block; -1 means no limit.
		/// </summary>
		int Timeout { get; set; }

		EndPoint RemoteEndPoint { get; }

		void Connect(string serverName, int serverPort);

		int Send(byte[] buffer, int offset, int count);

		/// <summary>
		/// Receives at most count bytes; 0 means the other side has closed the connection.
		/// </summary>
		int Receive(byte[] buffer, int offset, int count);

		void Close();
	}

	/// <summary>
	/// Makes the sockets that carry the requests, in place of the default ProxySocket.
	/// </summary>
	public interface ISocketFactory
	{
		ISocket CreateSocket();
	}
}
