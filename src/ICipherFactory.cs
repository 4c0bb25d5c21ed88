/*
 * Builds stream, block, authenticated and MAC primitives, each from raw key bytes plus jkodd
 * parameters.
 */
namespace drabedex
{
	internal interface ICipherFactory
	{
		IStreamCipher CreateStreamCipher(byte[] key, jkodd parameters);

		eqjri CreateBlockCipher(byte[] key, jkodd parameters);

		IAeadCipher CreateAeadCipher(byte[] key, jkodd parameters);

		abhvp CreateMac(byte[] key, jkodd parameters);
	}
}
