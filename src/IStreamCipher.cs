/*
 * Cipher with an added Complete call taking a ciphertext and a length.
 */
using System;

namespace drabedex
{
	internal interface IStreamCipher : ICipher, IDisposable
	{
		int Complete(byte[] ciphertext, int length);
	}
}
