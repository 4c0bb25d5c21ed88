using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// A cookie of a Set-Cookie or Set-Cookie2 header, with the ports it is limited to.
	/// </summary>
	internal sealed class HttpCookie
	{
		private HttpCookie(Cookie cookie)
		{
			Cookie = cookie;
		}

		public Cookie Cookie { get; }

		/// <summary>
		/// The ports of the Port attribute; null when the cookie names none.
		/// </summary>
		public int[] ApplicableToPorts { get; private set; }

		/// <summary>
		/// Reads the cookies of one header value: "name=value; attribute=value, name=value ...".
		/// isPartiallyParsed tells that a part of it could not be read and was left out.
		/// </summary>
		public static List<HttpCookie> Parse(string value, out bool isPartiallyParsed)
		{
			var cookies = new List<HttpCookie>();
			isPartiallyParsed = false;
			HttpCookie current = null;
			var nextIsCookie = true;
			var position = 0;

			while (position < value.Length)
			{
				var name = ReadUntil(value, ref position, "=;,").Trim();
				string text = null;
				if (position < value.Length && value[position] == '=')
				{
					position++;
					text = ReadValue(value, ref position, !nextIsCookie && string.Equals(name, "expires", StringComparison.OrdinalIgnoreCase));
				}
				var isCookie = nextIsCookie;
				nextIsCookie = position >= value.Length || value[position] == ',';
				position++;

				if (isCookie)
				{
					current = null;
					if (name.Length == 0 && text == null)
						continue;
					try
					{
						if (text == null)
							throw new CookieException();
						current = new HttpCookie(new Cookie(name, text));
						cookies.Add(current);
					}
					catch (CookieException)
					{
						isPartiallyParsed = true;
					}
				}
				else if (current != null && name.Length > 0 && !current.SetAttribute(name, text))
				{
					isPartiallyParsed = true;
				}
			}

			return cookies;
		}

		/// <summary>
		/// The default path of a cookie that names none: the directory of the request path, with its
		/// trailing slash for a Set-Cookie2 cookie of a given version, without it otherwise.
		/// </summary>
		public static string GetPath(Uri uri, bool isCookie2, int version)
		{
			var path = uri.AbsolutePath;
			var slash = path.LastIndexOf('/');
			if (isCookie2 && version > 0)
				return slash < 0 ? "/" : path.Substring(0, slash + 1);

			return slash <= 0 ? "/" : path.Substring(0, slash);
		}

		/// <summary>
		/// Applies an attribute; false when its value could not be read.
		/// </summary>
		private bool SetAttribute(string name, string text)
		{
			try
			{
				switch (name.ToLowerInvariant())
				{
					case "domain":
						Cookie.Domain = text ?? string.Empty;
						return true;
					case "path":
						Cookie.Path = text ?? string.Empty;
						return true;
					case "expires":
						DateTime expires;
						if (!HttpUtils.TryParseDate(text, out expires))
							return false;
						Cookie.Expires = expires.ToLocalTime();
						return true;
					case "max-age":
						Cookie.Expires = DateTime.Now.AddSeconds(int.Parse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture));
						return true;
					case "version":
						Cookie.Version = int.Parse(text, NumberStyles.None, CultureInfo.InvariantCulture);
						return true;
					case "secure":
						Cookie.Secure = true;
						return true;
					case "httponly":
						Cookie.HttpOnly = true;
						return true;
					case "discard":
						Cookie.Discard = true;
						return true;
					case "comment":
						Cookie.Comment = text;
						return true;
					case "commenturl":
						Cookie.CommentUri = new Uri(text);
						return true;
					case "port":
						if (text == null)
							return true;
						var ports = text.Split(',');
						ApplicableToPorts = new int[ports.Length];
						for (var i = 0; i < ports.Length; i++)
						{
							ApplicableToPorts[i] = int.Parse(ports[i].Trim(), NumberStyles.None, CultureInfo.InvariantCulture);
						}
						return true;
					default:
						return true;
				}
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException || ex is CookieException)
			{
				if (name.Equals("port", StringComparison.OrdinalIgnoreCase))
					ApplicableToPorts = null;
				return false;
			}
		}

		private static string ReadUntil(string value, ref int position, string stops)
		{
			var start = position;
			while (position < value.Length && stops.IndexOf(value[position]) < 0)
				position++;
			return value.Substring(start, position - start);
		}

		/// <summary>
		/// Reads a value up to ';' or ','; a quoted value may hold both, and a date of Expires may
		/// hold a comma after its day name.
		/// </summary>
		private static string ReadValue(string value, ref int position, bool isDate)
		{
			while (position < value.Length && value[position] == ' ')
				position++;

			if (position < value.Length && value[position] == '"')
			{
				position++;
				var quoted = ReadUntil(value, ref position, "\"");
				position++;
				ReadUntil(value, ref position, ";,");
				return quoted;
			}

			var text = ReadUntil(value, ref position, ";,");
			if (isDate && position < value.Length && value[position] == ',' && text.Trim().Length > 0 && !HasDigit(text))
			{
				position++;
				text += "," + ReadUntil(value, ref position, ";,");
			}
			return text.Trim();
		}

		private static bool HasDigit(string text)
		{
			foreach (var c in text)
			{
				if (TextUtils.IsDigit(c))
					return true;
			}
			return false;
		}
	}

	internal static class UriUtils
	{
		/// <summary>
		/// The domain a cookie of this URI belongs to when it names none: the URI's host.
		/// </summary>
		public static string GetDomain(Uri uri)
		{
			return uri.Host;
		}
	}
}
