/*
 * Builds TLS 1.3 piosk encryptors and rwbtk decryptors for a cipher suite from a kxtnp secret;
 * each has an overload that takes extra rtxpe parameters.
 */
using System;
using Rebex.Net.Tls13;

namespace drabedex
{
	internal interface ITls13TrafficCipherFactory : hisqe, IDisposable
	{
		piosk CreateEncryptor(StandardCipherSuite suite, kxtnp secret, rtxpe parameters);

		piosk CreateEncryptor(StandardCipherSuite suite, kxtnp secret);

		rwbtk CreateDecryptor(StandardCipherSuite suite, kxtnp secret, rtxpe parameters);

		rwbtk CreateDecryptor(StandardCipherSuite suite, kxtnp secret);
	}
}
