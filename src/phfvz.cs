/*
 * Returns a vhklx built from constant values only; the method takes no input and reads no state.
 */
namespace drabedex
{
    internal static class phfvz
    {
        /// <summary>Gets information about current assembly.</summary>
        public static vhklx cwssl()
        {
            // Each call builds a new instance, so callers never share one.
            return new vhklx(ceeur.qvvqz, "Http", 9313, "7.0.9313", ".NET Framework 4.6-4.8", hmsec.hfzlj);
        }
    }
}
