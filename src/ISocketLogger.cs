/*
 * Logger bound to a socket that writes a message at a level together with an exception argument.
 */
using System;
using System.Net.Sockets;
using Rebex;

namespace drabedex
{
	internal interface ISocketLogger
	{
		void SetSocket(Socket socket);

		void Log(LogLevel level, string message, Exception error);
	}
}
