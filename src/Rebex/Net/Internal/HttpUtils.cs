/*
 * Parses HTTP date strings and builds URL-encoded form bodies. TryParseDate reads a date through a
 * DateTokenizer and reports any failure as false instead of throwing. WriteUrlEncodedForm and
 * GetUrlEncodedFormLength both run WriteFormValues: one writes the bytes to a stream and the other
 * only counts them, so for the same values and encoding the length matches what is written. Each
 * name and value is turned into bytes with the caller's Encoding and then escaped by
 * UrlEncodeBytes.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using Rebex.Net;

namespace Rebex.Net.Internal
{
    internal static class HttpUtils
    {
        // month abbreviations used in HTTP dates
        private static readonly string[] MONTHS = new string[12]
        {
            "Jan", "Feb", "Mar", "Apr", "May", "Jun",
            "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"
        };




        /// <summary>
        /// Takes input that starts with a day number, with a word ending in a comma, or with a word
        /// without a comma. The last case is the short form, where the month precedes the day and
        /// the year follows the time. Tokenizer, format, overflow and argument exceptions all end
        /// in false, with date left at its default.
        /// </summary>
        public static bool TryParseDate(string dateStr, out DateTime date)
        {
            date = default(DateTime);

            // Null and whitespace-only input both become empty and return false before any
            // tokenizer is made.
            dateStr = dateStr == null ? "" : dateStr.Trim();
            if (dateStr.Length == 0)
            {
                return false;
            }

            var tknzr = new DateTokenizer(dateStr);
            bool shortFormat = false;
            string month = null; // defaults to unknown 
            int year = 0; // defaults to unknown
            TimeSpan zoneOffset = TimeSpan.Zero;

            // First, check to see if date is in short format (ie. no day specifier)
            try
            {
                if (!TextUtils.IsDigit(tknzr.CurrentChar))
                {
                    string token = tknzr.ReadToken(true);
                    // Without a trailing comma the input is the short form. If a digit follows,
                    // the token itself is the month, as in "Nov 6 08:49:37 1994"; otherwise the
                    // next token is, as in "Sun Nov 6 08:49:37 1994".
                    if (token[token.Length - 1] != ',') // if token does not end with a comma as in "Sun,"
                    {
                        shortFormat = true;

                        if (TextUtils.IsDigit(tknzr.CurrentChar))
                        {
                            month = token;
                        }
                        else
                        {
                            // eat space and get the date
                            month = tknzr.ReadToken(true);
                        }
                    }

                    // day part must follow
                    if (!TextUtils.IsDigit(tknzr.CurrentChar))
                    {
                        return false;
                    }
                }

                int day = tknzr.ReadNumber(2, null);
                // The optional dash lets dashed dates such as "06-Nov-94" be read along with
                // spaced ones.
                tknzr.SkipOptional('-', true);

                // if in short format, assume rest of input is same as regular asctime()
                if (!shortFormat)
                {
                    month = tknzr.ReadChars(3);
                    tknzr.SkipOptional('-', true);
                    year = tknzr.ReadYear(70);
                    tknzr.SkipWhitespace();
                }

                // rest of input is identical for both formats

                // hh:
                int hours = tknzr.ReadDigits(2, false);
                tknzr.Expect(':');

                // mm:
                int minutes = tknzr.ReadDigits(2, false);
                tknzr.Expect(':');

                // ss:
                int seconds = tknzr.ReadDigits(2, false);
                tknzr.SkipWhitespace();

                // Out-of-range times such as hour 24 or second 60 make the parse fail rather than
                // roll over.
                if ((hours > 23) || (minutes > 59) || (seconds > 59))
                {
                    return false;
                }

                // In the short form the year comes after the time, as in "08:49:37 1994".
                if (shortFormat)
                {
                    // find year for short format
                    year = tknzr.ReadYear(70);
                    tknzr.SkipWhitespace();
                }

                // find numeric value of month string given

                int gmtMonth = 0;
                for (int i = 0; i < MONTHS.Length; i++)
                {
                    if (month.Equals(MONTHS[i], StringComparison.OrdinalIgnoreCase))
                    {
                        // gmtMonth stays 0 when no abbreviation matches, and the check below turns
                        // that into false.
                        gmtMonth = i + 1;
                        break;
                    }
                }

                // Only a coarse day check is done here. A day that does not exist in its month,
                // such as 31 Feb, passes but makes the DateTime constructor throw
                // ArgumentOutOfRangeException, which is caught below as ArgumentException.
                if (year <= 0 || gmtMonth < 1 || day < 1 || day > 31)
                {
                    return false;
                }

                // if not short date, look for local zone

                if (!shortFormat && !tknzr.IsAtEnd)
                {
                    // Only the long forms read a zone; in the short form zoneOffset stays zero, so
                    // the time is taken as UTC.
                    zoneOffset = tknzr.ReadZoneOffset();
                }

                // DateTime is sane range, can compute current time
                date = new DateTime(year, gmtMonth, day, hours, minutes, seconds, DateTimeKind.Utc).Subtract(zoneOffset);

                return true;
            }
            catch (DateParseException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
            catch (ArgumentException)
            {
            }

            return false;
        }

        /// <summary>
        /// Writes name=value pairs joined by '&amp;', and an empty collection writes nothing.
        /// </summary>
        public static void WriteUrlEncodedForm(NameValueCollection values, Stream writableStream, Encoding encoding)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }

            if (writableStream == null)
            {
                throw new ArgumentNullException("stream");
            }

            if (!writableStream.CanWrite)
            {
                throw new ArgumentException("Stream is not writeable.");
            }

            if (values.Count == 0)
            {
                return;
            }

            // Casting the char to a byte is enough here because only '&' and '=' are passed as
            // single chars.
            Action<char> writeChar = c => writableStream.WriteByte((byte)c);
            Action<string> writeString = s =>
            {
                byte[] b = CreateBytesFromString(s, encoding);
                // A null key or value gives null here and writes nothing, so a null value leaves
                // just "b=".
                if (b == null)
                {
                    return;
                }
                writableStream.Write(b, 0, b.Length);
            };
            WriteFormValues(values, writeChar, writeString);
        }

        /// <summary>
        /// Runs the same loop as WriteUrlEncodedForm with counting callbacks. For a="x y" and b
        /// with a null value, the form "a=x+y&amp;b=" gives 8.
        /// </summary>
        public static long GetUrlEncodedFormLength(NameValueCollection values, Encoding encoding)
        {
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }

            if (values.Count == 0)
            {
                return 0;
            }

            long totalBytes = 0;
            Action<char> counter = (c) => totalBytes++;
            Action<string> stringCounter = (s) =>
            {
                byte[] b = CreateBytesFromString(s, encoding);
                totalBytes += b == null ? 0 : b.Length;
            };

            WriteFormValues(values, counter, stringCounter);

            return totalBytes;
        }

        /// <summary>
        /// Pairs come out in collection order with '&amp;' only between them, so a single pair has
        /// no separator.
        /// </summary>
        private static void WriteFormValues(NameValueCollection values, Action<char> charWriter, Action<string> stringWriter)
        {
            for (int i = 0; i < values.Count; i++)
            {
                if (i > 0)
                {
                    charWriter('&');
                }

                stringWriter(values.GetKey(i));
                charWriter('=');
                stringWriter(values[i]);
            }
        }

        /// <summary>
        /// The string is encoded with the caller's encoding first and then escaped byte by byte, so
        /// a non-ASCII character becomes one %XX for each of its encoded bytes.
        /// </summary>
        private static byte[] CreateBytesFromString(string str, Encoding encoding)
        {
            if (str == null)
            {
                return null;
            }

            byte[] bytes = encoding.GetBytes(str);
            return UrlEncodeBytes(bytes, 0, bytes.Length);
        }

        // urlEncode IIS-style
        private static byte[] UrlEncodeBytes(byte[] bytes, int offset, int count)
        {
            // When count is 0, and below when nothing needs escaping, the input array itself is
            // returned rather than a copy.
            if (count == 0)
            {
                return bytes;
            }

            int spaces = 0;
            int unsafeChars = 0;

            // This first pass sizes the output: a space stays one byte as '+', while each other
            // unsafe byte grows from one byte to three.
            for (int i = 0; i < count; i++)
            {
                // Casting a byte to char puts bytes 0x80 and above outside every safe range, so
                // they are percent-encoded.
                char ch = (char)bytes[offset + i];
                if (ch == ' ')
                {
                    spaces++;
                }
                else if (!IsSafe(ch))
                {
                    unsafeChars++;
                }
            }

            if ((spaces == 0) && (unsafeChars == 0))
            {
                return bytes;
            }

            // Example: "a b&c" has one space and one unsafe '&', so the array holds 5 + 2 = 7
            // bytes and becomes "a+b%26c".
            byte[] expandedBytes = new byte[count + (2 * unsafeChars)];
            int exIndex = 0;

            for (int i = 0; i < count; i++)
            {
                byte b = bytes[offset + i];
                char ch = (char)b;

                if (IsSafe(ch))
                {
                    expandedBytes[exIndex++] = b;
                }
                else if (ch == ' ')
                {
                    expandedBytes[exIndex++] = (byte)'+';
                }
                else
                {
                    expandedBytes[exIndex++] = (byte)'%';
                    // The high nibble is written first, then the low one, so '&' (0x26) gives '2'
                    // then '6'.
                    expandedBytes[exIndex++] = (byte)GetHexValue((b >> 4) & 0xf);
                    expandedBytes[exIndex++] = (byte)GetHexValue(b & 0xf);
                }
            }

            return expandedBytes;
        }

        /// <summary>
        /// Maps 0 to 15 onto hex digits with upper-case letters, so 10 gives 'A' and 15 gives 'F'.
        /// </summary>
        private static char GetHexValue(int i)
        {
            if (i <= 9)
            {
                return (char)(i + '0');
            }
            else
            {
                return (char)(i - 10 + 'A');
            }
        }

        /// <summary>
        /// Letters, digits and - _ . ! ' ( ) * pass unchanged; the caller escapes every other byte,
        /// space included.
        /// </summary>
        private static bool IsSafe(char ch)
        {
            return (ch >= 'a' && ch <= 'z' ||
                    ch >= 'A' && ch <= 'Z' ||
                    ch >= '0' && ch <= '9' ||
                    ch == '-' || ch == '_' || ch == '.' || ch == '!' ||
                    ch == '\'' || ch == '(' || ch == ')' || ch == '*');
        }
    }
}
