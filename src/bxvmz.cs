/*
 * Formats strings with the invariant culture, so numbers read the same whatever the current
 * culture is; hkibs and jfdxf give the same output for the same arguments.
 */
using System.Globalization;

namespace drabedex
{
    /// <summary>Formatting with the invariant culture.</summary>
    internal static class bxvmz
    {
        public static string hkibs(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public static string jfdxf(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }
    }
}
