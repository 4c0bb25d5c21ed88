/*
 * Channel to an SSH authentication agent: opened with an agent type and a timeout, used to send
 * and receive bytes, then closed.
 */
using System;
using Rebex.Net;

namespace drabedex
{
	internal interface IAgentChannel : IDisposable
	{
		void Open(SshAuthenticationAgentType agentType, int timeout);

		void Close();

		int Receive(ctdwy<byte> buffer);

		int Send(ctdwy<byte> buffer);
	}
}
