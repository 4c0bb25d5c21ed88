/*
 * Traffic keys that also perform authenticated processing with a nonce, a tag and associated data,
 * using a settable guzsz counter.
 */
using System;

namespace drabedex
{
	internal interface ITrafficCipher : ITrafficKeys, IDisposable
	{
		int Process(ctdwy<byte> nonce, ctdwy<byte> input, ctdwy<byte> output, ctdwy<byte> tag, ctdwy<byte> associatedData);

		void SetCounter(guzsz counter);
	}
}
