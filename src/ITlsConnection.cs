/*
 * TLS connection over an inner qoxmx channel with an int id, tasks for completion and the
 * handshake result, async authentication yielding a TlsVersion ydbje, and key updates.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net;

namespace drabedex
{
	internal interface ITlsConnection : qoxmx, IAsyncSender, vbjai, IDisposable, fpnyg, edygo, cwyng
	{
		int Id { get; }

		qoxmx InnerChannel { get; }

		Task Completion { get; }

		Task<acfxx> HandshakeResult { get; }

		Task<ydbje<TlsVersion>> AuthenticateAsync(wbzli settings);

		Task UpdateKeysAsync();
	}
}
