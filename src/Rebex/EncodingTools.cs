using System.Text;

namespace Rebex
{
	internal static class EncodingTools
	{
		/// <summary>
		/// UTF-8 without a byte-order mark.
		/// </summary>
		public static readonly Encoding UTF8 = new UTF8Encoding(false);

		public static readonly Encoding ASCII = Encoding.ASCII;
	}
}
