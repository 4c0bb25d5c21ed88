/*
 * Creates a KeyMaterialDeriver seeded with a secret byte array.
 */
using Rebex.Security.Cryptography;

namespace drabedex
{
	internal interface IKeyMaterialDeriverFactory
	{
		KeyMaterialDeriver Create(byte[] secret);
	}
}
