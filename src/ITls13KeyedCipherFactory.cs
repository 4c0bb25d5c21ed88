/*
 * Builds TLS 1.3 jgyxv encryptors and rwbtk decryptors for a cipher suite from a bzflp secret;
 * each has an overload that takes extra rtxpe parameters.
 */
using System;
using Rebex.Net.Tls13;

namespace drabedex
{
	internal interface ITls13KeyedCipherFactory : hisqe, IDisposable
	{
		jgyxv CreateEncryptor(StandardCipherSuite suite, bzflp secret, rtxpe parameters);

		jgyxv CreateEncryptor(StandardCipherSuite suite, bzflp secret);

		rwbtk CreateDecryptor(StandardCipherSuite suite, bzflp secret, rtxpe parameters);

		rwbtk CreateDecryptor(StandardCipherSuite suite, bzflp secret);
	}
}
