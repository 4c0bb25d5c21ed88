using System;
using System.Globalization;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// A date that could not be read.
	/// </summary>
	internal class DateParseException : Exception
	{
		public DateParseException(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// Reads the parts of an HTTP date one after another; a part that is not there throws
	/// DateParseException.
	/// </summary>
	internal sealed class DateTokenizer
	{
		private readonly string text;
		private int position;

		public DateTokenizer(string text)
		{
			this.text = text;
		}

		/// <summary>
		/// The character at the current position; '\0' at the end.
		/// </summary>
		public char CurrentChar
		{
			get { return IsAtEnd ? '\0' : text[position]; }
		}

		public bool IsAtEnd
		{
			get { return position >= text.Length; }
		}

		/// <summary>
		/// Reads the characters up to the next whitespace, and then the whitespace when asked.
		/// </summary>
		public string ReadToken(bool skipWhitespace)
		{
			var start = position;
			while (!IsAtEnd && !char.IsWhiteSpace(text[position]))
				position++;
			if (position == start)
				throw new DateParseException(Error("a word"));

			var token = text.Substring(start, position - start);
			if (skipWhitespace)
				SkipWhitespace();
			return token;
		}

		/// <summary>
		/// Reads a number of one to maxDigits digits; when terminators is not null, the number must
		/// be followed by one of them or by the end.
		/// </summary>
		public int ReadNumber(int maxDigits, string terminators)
		{
			var value = ReadDigits(maxDigits, true);
			if (terminators != null && !IsAtEnd && terminators.IndexOf(CurrentChar) < 0)
				throw new DateParseException(Error("the end of a number"));
			return value;
		}

		/// <summary>
		/// Reads count digits, or one to count digits when allowFewer is set.
		/// </summary>
		public int ReadDigits(int count, bool allowFewer)
		{
			var start = position;
			while (position - start < count && TextUtils.IsDigit(CurrentChar))
				position++;

			var read = position - start;
			if (read == 0 || (read < count && !allowFewer))
				throw new DateParseException(Error(TextUtils.Format("{0} digits", count)));
			return int.Parse(text.Substring(start, read), NumberStyles.None, CultureInfo.InvariantCulture);
		}

		public string ReadChars(int count)
		{
			if (text.Length - position < count)
				throw new DateParseException(Error(TextUtils.Format("{0} characters", count)));

			var chars = text.Substring(position, count);
			position += count;
			return chars;
		}

		/// <summary>
		/// Reads a year of two to four digits; a two-digit year below pivot is in the 2000s, from
		/// pivot up in the 1900s (with 70: 1970 to 2069).
		/// </summary>
		public int ReadYear(int pivot)
		{
			var start = position;
			var year = ReadDigits(4, true);
			var read = position - start;
			if (read == 1)
				throw new DateParseException(Error("a year"));
			if (read == 2)
				year += year < pivot ? 2000 : 1900;
			return year;
		}

		/// <summary>
		/// Skips the character when it is there, and the whitespace around it when asked.
		/// </summary>
		public void SkipOptional(char c, bool skipWhitespace)
		{
			if (skipWhitespace)
				SkipWhitespace();
			if (CurrentChar == c)
				position++;
			if (skipWhitespace)
				SkipWhitespace();
		}

		public void SkipWhitespace()
		{
			while (!IsAtEnd && char.IsWhiteSpace(text[position]))
				position++;
		}

		public void Expect(char c)
		{
			if (CurrentChar != c)
				throw new DateParseException(Error("'" + c + "'"));
			position++;
		}

		/// <summary>
		/// Reads a zone: GMT, UTC, UT, Z, +hhmm or -hhmm.
		/// </summary>
		public TimeSpan ReadZoneOffset()
		{
			SkipWhitespace();
			if (CurrentChar == '+' || CurrentChar == '-')
			{
				var sign = CurrentChar == '-' ? -1 : 1;
				position++;
				var hours = ReadDigits(2, false);
				var minutes = ReadDigits(2, false);
				return TimeSpan.FromMinutes(sign * (hours * 60 + minutes));
			}

			var zone = ReadToken(true);
			if (zone == "GMT" || zone == "UTC" || zone == "UT" || zone == "Z")
				return TimeSpan.Zero;

			throw new DateParseException(Error("a time zone"));
		}

		private string Error(string expected)
		{
			return TextUtils.Format("Expected {0} at position {1} of date '{2}'.", expected, position, text);
		}
	}
}
