/*
 * Authenticated cipher that turns input into output using a nonce, a tag and associated data.
 */
using System;

namespace drabedex
{
	internal interface IAeadCipher : IDisposable
	{
		int Process(ctdwy<byte> nonce, ctdwy<byte> input, ctdwy<byte> output, ctdwy<byte> tag, ctdwy<byte> associatedData);
	}
}
