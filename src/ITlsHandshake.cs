/*
 * Drives a TLS handshake: run with settings, send ydbje manrj messages, get the acfxx result, and
 * close.
 */
using System;
using System.Threading.Tasks;
using Rebex.Net;

namespace drabedex
{
	internal interface ITlsHandshake : fpnyg, IDisposable
	{
		Task Completion { get; }

		Task<acfxx> GetResultAsync();

		Task<ydbje<TlsVersion>> RunAsync(wbzli settings);

		Task SendAsync(ydbje<manrj> messages, crayp context);

		Task CloseAsync();
	}
}
