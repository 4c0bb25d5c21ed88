/*
 * Holds an ISocket and reports whether it is connected.
 */
using Rebex.Net;

namespace drabedex
{
	internal interface ISocketHolder
	{
		bool IsConnected();

		ISocket Socket { get; }
	}
}
