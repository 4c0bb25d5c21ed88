/*
 * Builds amixf key exchange objects for a TLS named group from the allowed algorithms, and reports
 * which groups are supported.
 */
using System;
using Rebex.Security.Cryptography;

namespace drabedex
{
	internal interface IKeyExchangeGroupProvider : IDisposable
	{
		amixf Create(TlsNamedGroup group, pommz<AsymmetricKeyAlgorithm> algorithms);

		bool IsSupported(TlsNamedGroup group);
	}
}
