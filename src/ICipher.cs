/*
 * Symmetric cipher with a settable key and IV whose Transform maps a source range into a
 * destination buffer and returns an int.
 */
using System;

namespace drabedex
{
	internal interface ICipher : IDisposable
	{
		void SetKey(byte[] key);

		void SetIV(byte[] iV);

		int Transform(byte[] sourceBuffer, int sourceOffset, int count, byte[] destinationBuffer, int destinationOffset);

		int InputBlockSize { get; }
	}
}
