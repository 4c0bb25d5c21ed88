/*
 * Key store that gives CSP parameters, the public key, and the private key with a requested
 * exportability.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace drabedex
{
	internal interface IKeyContainer
	{
		CspParameters GetCspParameters();

		PublicKeyInfo GetPublicKey();

		PrivateKeyInfo GetPrivateKey(bool exportable);
	}
}
