/*
 * Parses an HTTP response from a connection and exposes its body as a read-only stream. The
 * constructor reads status lines and headers until it gets a non-1xx answer. It then picks how the
 * body ends: empty for HEAD, 204 and 304, by chunks, by a Content-Length count, or at the end of
 * the connection. The head and the body are read through one shared buffer, so bytes that arrived
 * along with the headers reach the body first. BodyStream forwards each Read to ReadBody and turns
 * an HttpException into a WebException.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Reads the status line and headers of a response from the connection, and gives its body as
	/// a stream: sized by Content-Length, chunked, or up to the end of the connection.
	/// </summary>
	internal sealed class HttpResponseStream
	{
		private readonly Stream stream;
		private readonly Action close;
		/// <summary>
		/// Shared by ReadLine and ReadBuffered: position is the next unread byte and count the
		/// number of valid bytes, so position == count means the buffer is used up.
		/// </summary>
		private readonly byte[] buffer = new byte[8192];
		private int position;
		private int count;
		private readonly bool chunked;
		// Bytes left of the current chunk; 0: a chunk size comes next; -1: the last chunk was read.
		private long chunkLeft;
		private readonly BodyStream body;

		/// <summary>
		/// Reads the response head; close is called when the response is closed.
		/// </summary>
		public HttpResponseStream(Stream stream, string method, Action close)
		{
			this.stream = stream;
			this.close = close;

			// Interim 1xx answers are skipped.
			do
			{
				// Each pass replaces StatusCode and HttpHeaders, so only the final response's
				// headers are kept; for 100 Continue, 100 / 100 == 1 and the loop reads again.
				ReadHead();
			} while ((int)StatusCode / 100 == 1);

			var status = (int)StatusCode;
			var transferEncoding = HttpHeaders["Transfer-Encoding"];
			var contentLength = HttpHeaders["Content-Length"];
			if (string.Equals(method, "HEAD", StringComparison.OrdinalIgnoreCase) || status == 204 || status == 304)
			{
				ContentBytesLeft = 0;
			}
			else if (transferEncoding != null && transferEncoding.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				// Chunked is checked before Content-Length, so it wins when both are present;
				// ContentBytesLeft stays -1 because the size is only known chunk by chunk.
				chunked = true;
				ContentBytesLeft = -1;
			}
			else if (contentLength != null)
			{
				long length;
				// Only the first of comma-joined values is used, so "10, 10" gives 10; a sign or
				// any non-digit text is a protocol violation.
				if (!long.TryParse(contentLength.Split(',')[0].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out length))
					throw new HttpException(TextUtils.Format("Invalid Content-Length header ({0}).", contentLength), WebExceptionStatus.ServerProtocolViolation);
				ContentBytesLeft = length;
			}
			else
			{
				// With no length and no chunking, the body runs until the server closes the
				// connection.
				ContentBytesLeft = -1;
			}

			body = new BodyStream(this);
		}

		public Version HttpVersion { get; private set; }

		public HttpStatusCode StatusCode { get; private set; }

		public string StatusDescription { get; private set; }

		public HttpHeaderCollection HttpHeaders { get; private set; }

		public string ContentType
		{
			get { return HttpHeaders["Content-Type"]; }
		}

		/// <summary>
		/// The number of body bytes not read yet; -1 when it is not known.
		/// </summary>
		public long ContentBytesLeft { get; private set; }

		public Stream GetResponseSubStream()
		{
			return body;
		}

		/// <summary>
		/// Closes the connection.
		/// </summary>
		public void Close()
		{
			close();
		}

		private void ReadHead()
		{
			var statusLine = ReadLine();
			if (statusLine == null)
				throw new HttpException("The server closed the connection without a response.", WebExceptionStatus.ConnectionClosed);

			var parts = statusLine.Split(new[] { ' ' }, 3);
			int code;
			if (parts.Length < 2 || !parts[0].StartsWith("HTTP/", StringComparison.Ordinal) || parts[1].Length != 3 || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out code))
				throw new HttpException(TextUtils.Format("Invalid status line ({0}).", statusLine), WebExceptionStatus.ServerProtocolViolation);

			Version version;
			// The text after "HTTP/" is parsed: "1.1" gives 1.1, while a value Version.TryParse
			// rejects, such as a lone "2", becomes 1.0.
			HttpVersion = Version.TryParse(parts[0].Substring(5), out version) ? version : new Version(1, 0);
			StatusCode = (HttpStatusCode)code;
			StatusDescription = parts.Length > 2 ? parts[2] : string.Empty;
			HttpHeaders = new HttpHeaderCollection();

			string line;
			while ((line = ReadLine()) != null && line.Length > 0)
			{
				var colon = line.IndexOf(':');
				// A line with no colon, or one that starts with it, is skipped.
				if (colon > 0)
					HttpHeaders.Add(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
			}
			if (line == null)
				throw new HttpException("The server closed the connection in the middle of the response headers.", WebExceptionStatus.ConnectionClosed);
		}

		/// <summary>
		/// Reads a line without its CRLF; null at the end of the connection.
		/// </summary>
		private string ReadLine()
		{
			var line = new StringBuilder();
			while (true)
			{
				// At the end of the connection a partial line is still returned; null comes only
				// when nothing was read.
				if (position == count && !Fill())
					return line.Length > 0 ? line.ToString() : null;

				// Each byte becomes one char with no decoding; a bare LF also ends a line, and the
				// trailing CR is trimmed.
				var c = (char)buffer[position++];
				if (c == '\n')
					return line.ToString().TrimEnd('\r');
				line.Append(c);
			}
		}

		private bool Fill()
		{
			position = 0;
			// Blocks until the connection yields at least one byte or ends; 0 means it ended.
			count = stream.Read(buffer, 0, buffer.Length);
			return count > 0;
		}

		private int ReadBuffered(byte[] target, int offset, int length)
		{
			if (position == count && !Fill())
				return 0;

			var n = Math.Min(length, count - position);
			Buffer.BlockCopy(buffer, position, target, offset, n);
			position += n;
			return n;
		}

		private int ReadBody(byte[] target, int offset, int length)
		{
			if (length == 0)
				return 0;

			if (chunked)
			{
				if (chunkLeft == -1)
					return 0;

				if (chunkLeft == 0)
				{
					var sizeLine = ReadLine();
					long size;
					// Chunk extensions after ';' are dropped and the size is hex, so "1a;x=y"
					// gives 26 bytes.
					if (sizeLine == null || !long.TryParse(sizeLine.Split(';')[0].Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out size))
						throw new HttpException(TextUtils.Format("Invalid chunk size ({0}).", sizeLine), WebExceptionStatus.ServerProtocolViolation);

					if (size == 0)
					{
						// The last chunk; the trailer ends with an empty line.
						string trailer;
						// Trailer lines are read and discarded up to the empty line, which leaves
						// the connection positioned after the response.
						while ((trailer = ReadLine()) != null && trailer.Length > 0)
						{
						}
						chunkLeft = -1;
						return 0;
					}
					chunkLeft = size;
				}

				var n = ReadPart(target, offset, (int)Math.Min(length, chunkLeft));
				chunkLeft -= n;
				if (chunkLeft == 0)
					ReadLine();
				return n;
			}

			if (ContentBytesLeft == -1)
				return ReadBuffered(target, offset, length);

			if (ContentBytesLeft == 0)
				return 0;

			var read = ReadPart(target, offset, (int)Math.Min(length, ContentBytesLeft));
			ContentBytesLeft -= read;
			return read;
		}

		/// <summary>
		/// Reads a part of a body or chunk whose size is known, so the end of the connection here
		/// is an error.
		/// </summary>
		private int ReadPart(byte[] target, int offset, int length)
		{
			var n = ReadBuffered(target, offset, length);
			if (n == 0)
				throw new HttpException("The server closed the connection before the whole response body was received.", WebExceptionStatus.ConnectionClosed);
			return n;
		}

		private sealed class BodyStream : Stream
		{
			private readonly HttpResponseStream owner;

			public BodyStream(HttpResponseStream owner)
			{
				this.owner = owner;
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
				get { return false; }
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

			public override void Flush()
			{
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				try
				{
					return owner.ReadBody(buffer, offset, count);
				}
				catch (HttpException ex)
				{
					// Callers get a WebException with no response attached, keeping the status of
					// the HttpException.
					throw HttpExceptionHelper.GetWebException(ex, null);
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

			public override void Write(byte[] buffer, int offset, int count)
			{
				throw new NotSupportedException();
			}

			protected override void Dispose(bool disposing)
			{
				// Disposing the body closes the whole connection through the close action passed
				// to the constructor.
				if (disposing)
					owner.Close();
				base.Dispose(disposing);
			}
		}
	}
}
