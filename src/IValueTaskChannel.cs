/*
 * Channel whose receive and send over byte segments return chsju<int> values.
 */
using System;

namespace drabedex
{
	internal interface IValueTaskChannel : qoxmx, IAsyncSender, vbjai, IDisposable, fpnyg, edygo
	{
		chsju<int> Receive(ArraySegment<byte> buffer);

		chsju<int> Send(ArraySegment<byte> buffer);
	}
}
