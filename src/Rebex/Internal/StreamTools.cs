using System.IO;
using System.Text;

namespace Rebex.Internal
{
	internal static class StreamTools
	{
		/// <summary>
		/// Reads the stream to its end as text in the given encoding (a byte-order mark of that
		/// encoding is skipped); the stream is left open.
		/// </summary>
		public static string ReadWholeText(Stream stream, Encoding encoding)
		{
			using (var reader = new StreamReader(stream, encoding, false, 4096, true))
			{
				return reader.ReadToEnd();
			}
		}

		/// <summary>
		/// Writes the text to the stream in the given encoding, without a byte-order mark.
		/// </summary>
		public static void WriteAllText(string text, Stream stream, Encoding encoding)
		{
			var bytes = encoding.GetBytes(text);
			stream.Write(bytes, 0, bytes.Length);
		}
	}
}
