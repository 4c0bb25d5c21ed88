using System.IO;

namespace Rebex.Internal
{
	/// <summary>
	/// A stream that passes every call to the stream it wraps. Closing it runs OnClose once.
	/// </summary>
	internal class WrappingStream : Stream
	{
		private readonly Stream stream;
		private bool closed;

		public WrappingStream(Stream stream)
		{
			this.stream = stream;
		}

		public override bool CanRead
		{
			get { return stream.CanRead; }
		}

		public override bool CanSeek
		{
			get { return stream.CanSeek; }
		}

		public override bool CanWrite
		{
			get { return stream.CanWrite; }
		}

		public override long Length
		{
			get { return stream.Length; }
		}

		public override long Position
		{
			get { return stream.Position; }
			set { stream.Position = value; }
		}

		public override void Flush()
		{
			stream.Flush();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return stream.Read(buffer, offset, count);
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return stream.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			stream.SetLength(value);
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			stream.Write(buffer, offset, count);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && !closed)
			{
				closed = true;
				OnClose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs once when this stream is closed; the base closes the wrapped stream.
		/// </summary>
		protected virtual void OnClose()
		{
			stream.Close();
		}
	}
}
