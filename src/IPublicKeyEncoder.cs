/*
 * Converts between public key info and its byte encoding.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace drabedex
{
	internal interface IPublicKeyEncoder
	{
		PublicKeyInfo Decode(byte[] data);

		byte[] Encode(PublicKeyInfo publicKey);
	}
}
