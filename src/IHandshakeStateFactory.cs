/*
 * Creates and advances dzacg handshake states: BeginClient and BeginServer start a state for a
 * version and bcibk settings, optionally with gvtzv options.
 */
using System;

namespace drabedex
{
	internal interface IHandshakeStateFactory : IDisposable
	{
		dzacg BeginClient(int version, bcibk settings);

		dzacg BeginServer(int version, bcibk settings);

		dzacg BeginClient(int version, gvtzv options, bcibk settings);

		dzacg BeginServer(int version, gvtzv options, bcibk settings);

		/// <summary>
		/// Steps the state machine by taking the current state and an acfxx result and returning
		/// the next state.
		/// </summary>
		dzacg Continue(dzacg state, acfxx result);

		dzacg Continue(dzacg state, acfxx result, gvtzv options);
	}
}
