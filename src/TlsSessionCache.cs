/*
 * Caches TLS sessions by string key; an entry reads as expired 600000 ms (ten minutes) after it
 * was stored.
 */
namespace drabedex
{
	internal class TlsSessionCache : wyffs<string, Rebex.Net.TlsSession>
	{
		private const int ExpirationTimeout = 600000;

		public TlsSessionCache()
			: base(ExpirationTimeout)
		{
		}
	}
}
