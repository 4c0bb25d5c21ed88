using Rebex.Net;

namespace drabedex
{
    /// <summary>
    /// The other TLS path; no setting selects it, so it upgrades no socket.
    /// </summary>
    internal static class dovwz
    {
        public static ISocket dfqym(object state, HttpSettings settings, ISocket socket, TlsParameters parameters)
        {
            return null;
        }
    }
}
