/*
 * Stores the credentials that worked for a server, keyed by scheme, host, port, realm and
 * authentication scheme. A single lock guards the dictionary.
 */
using System.Collections.Generic;

namespace drabedex
{
    /// <summary>
    /// Credentials that succeeded, keyed by the protection space of a server: scheme, host, port,
    /// realm and authentication scheme. Thread-safe.
    /// </summary>
    internal sealed class pnxac
    {
        /// <summary>
        /// Tuple keys compare by value, so ("https","h",443,"r","Basic") built twice finds the same
        /// entry.
        /// </summary>
        private readonly Dictionary<(string, string, int, string, string), KeyValuePair<string, string>> entries = new Dictionary<(string, string, int, string, string), KeyValuePair<string, string>>();

        public void svitk(string scheme, string host, int port, string realm, string authenticationScheme, string userName, string password)
        {
            lock (entries)
            {
                // Overwrites any earlier pair under the same key.
                entries[(scheme, host, port, realm, authenticationScheme)] = new KeyValuePair<string, string>(userName, password);
            }
        }

        public bool ikmxc(string scheme, string host, int port, string realm, string authenticationScheme, out string userName, out string password)
        {
            KeyValuePair<string, string> entry;
            lock (entries)
            {
                // On a miss, entry stays default, so both outputs are null.
                entries.TryGetValue((scheme, host, port, realm, authenticationScheme), out entry);
            }
            userName = entry.Key;
            password = entry.Value;
            // A stored null user name also reads as not found.
            return userName != null;
        }
    }
}
