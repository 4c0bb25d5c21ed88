using System.Globalization;

namespace Rebex
{
	internal static class TextUtils
	{
		/// <summary>
		/// Tells whether the character is an ASCII digit.
		/// </summary>
		public static bool IsDigit(char c)
		{
			return c >= '0' && c <= '9';
		}

		public static string Format(string format, params object[] args)
		{
			return string.Format(CultureInfo.InvariantCulture, format, args);
		}
	}
}
