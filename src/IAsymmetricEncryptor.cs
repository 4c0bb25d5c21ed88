/*
 * Asymmetric encryption and decryption of byte arrays, with Supports reporting whether the given
 * vumjn parameters can be handled.
 */
namespace drabedex
{
	internal interface IAsymmetricEncryptor
	{
		bool Supports(vumjn parameters);

		byte[] Encrypt(byte[] data, vumjn parameters);

		byte[] Decrypt(byte[] data, vumjn parameters);
	}
}
