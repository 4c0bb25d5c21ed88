/*
 * Adapts an ISocket to a Stream so that stream-based layers, such as SslStream in TlsSocket, can
 * run over it. Reads and writes go straight to the socket, and any exception they throw is
 * replaced with wrap's result.
 */
using System;
using System.IO;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// A stream over an ISocket; an error of the socket is thrown as the exception that wrap makes
	/// of it.
	/// </summary>
	internal sealed class SocketStream : Stream
	{
		private readonly ISocket socket;
		private readonly Func<Exception, Exception> wrap;

		public SocketStream(ISocket socket, Func<Exception, Exception> wrap)
		{
			this.socket = socket;
			this.wrap = wrap;
		}

		public override bool CanRead
		{
			get { return true; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return true; }
		}

		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Nothing is buffered here, so there is nothing to flush.
		/// </summary>
		public override void Flush()
		{
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			try
			{
				return socket.Receive(buffer, offset, count);
			}
			catch (Exception ex)
			{
				throw wrap(ex);
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			try
			{
				// Send may take only part of the data, so the loop sends the rest until count
				// reaches 0.
				while (count > 0)
				{
					var sent = socket.Send(buffer, offset, count);
					offset += sent;
					count -= sent;
				}
			}
			catch (Exception ex)
			{
				throw wrap(ex);
			}
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}
