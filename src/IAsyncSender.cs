/*
 * Asynchronous sender of byte segments that can also shut down asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace drabedex
{
	internal interface IAsyncSender : vbjai, IDisposable, fpnyg
	{
		Task<int> SendAsync(ArraySegment<byte> data);

		Task ShutdownAsync();
	}
}
