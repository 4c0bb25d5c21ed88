using System;
using System.IO;

namespace Rebex.Internal
{
	/// <summary>
	/// The number of bytes moved so far and the expected total (-1: unknown).
	/// </summary>
	internal sealed class StreamProgressEventArgs : EventArgs
	{
		public StreamProgressEventArgs(long bytesTransferred, long totalBytes)
		{
			BytesTransferred = bytesTransferred;
			TotalBytes = totalBytes;
		}

		public long BytesTransferred { get; }

		public long TotalBytes { get; }
	}

	/// <summary>
	/// Counts the bytes read and written through it and raises progress with the totals given
	/// (-1: unknown).
	/// </summary>
	internal sealed class ObservableStream : WrappingStream
	{
		private readonly object sender;
		private readonly long readTotal;
		private readonly long writeTotal;
		private long bytesRead;
		private long bytesWritten;

		/// <summary>
		/// The events are raised with sender as their sender; null: this stream.
		/// </summary>
		public ObservableStream(Stream stream, object sender, long readTotal, long writeTotal)
			: base(stream)
		{
			this.sender = sender ?? this;
			this.readTotal = readTotal;
			this.writeTotal = writeTotal;
		}

		public event EventHandler<StreamProgressEventArgs> ReadProgressChanged;

		public event EventHandler<StreamProgressEventArgs> WriteProgressChanged;

		public override int Read(byte[] buffer, int offset, int count)
		{
			var n = base.Read(buffer, offset, count);
			if (n > 0)
			{
				bytesRead += n;
				var handler = ReadProgressChanged;
				if (handler != null)
					handler(sender, new StreamProgressEventArgs(bytesRead, readTotal));
			}
			return n;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			base.Write(buffer, offset, count);
			bytesWritten += count;
			var handler = WriteProgressChanged;
			if (handler != null)
				handler(sender, new StreamProgressEventArgs(bytesWritten, writeTotal));
		}
	}
}
