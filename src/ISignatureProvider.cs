/*
 * Signs and verifies byte arrays under ofiei parameters, with Supports checking those parameters.
 */
namespace drabedex
{
	internal interface ISignatureProvider
	{
		bool Supports(ofiei parameters);

		byte[] Sign(byte[] data, ofiei parameters);

		bool Verify(byte[] data, byte[] signature, ofiei parameters);
	}
}
