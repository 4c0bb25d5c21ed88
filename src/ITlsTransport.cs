/*
 * TLS transport that connects, negotiates, receives and sends byte segments, shuts down and
 * closes, and also provides channel binding lookups.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net;

namespace drabedex
{
	internal interface ITlsTransport : ouxyi, IChannelBindingSource, IDisposable, fpnyg
	{
		Task ConnectAsync();

		Task<int> ReceiveAsync(ArraySegment<byte> buffer);

		Task<int> SendAsync(ArraySegment<byte> buffer);

		Task ShutdownAsync();

		Task<ydbje<TlsVersion>> NegotiateAsync();

		Task CloseAsync();
	}
}
