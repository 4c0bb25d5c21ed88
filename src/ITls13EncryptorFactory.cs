/*
 * Builds TLS 1.3 efygr encryptors and ypigg decryptors for a cipher suite from a kxtnp secret;
 * each has an overload that takes extra rtxpe parameters.
 */
using System;
using Rebex.Net.Tls13;

namespace drabedex
{
	internal interface ITls13EncryptorFactory : hisqe, IDisposable
	{
		efygr CreateEncryptor(StandardCipherSuite suite, kxtnp secret, rtxpe parameters);

		efygr CreateEncryptor(StandardCipherSuite suite, kxtnp secret);

		ypigg CreateDecryptor(StandardCipherSuite suite, kxtnp secret, rtxpe parameters);

		ypigg CreateDecryptor(StandardCipherSuite suite, kxtnp secret);
	}
}
