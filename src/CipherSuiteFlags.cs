/*
 * Flags selecting cipher suite parts and TLS versions; All (1575) is 1+2+4+32+512+1024, the OR of
 * every other member.
 */
using System;

namespace drabedex
{
	[Flags]
	internal enum CipherSuiteFlags
	{
		Encryption = 1,
		Authentication = 2,
		KeyExchange = 4,
		Mac = 32,
		Tls12 = 512,
		Tls13 = 1024,
		All = 1575,
	}
}
