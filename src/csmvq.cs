/*
 * Exposes two read-only pommz wrappers, one around a System.Net.Sockets.Socket and one around a
 * Rebex.Net.ISocket.
 */
using System.Net.Sockets;

namespace drabedex
{
    internal interface csmvq
    {
        pommz<System.Net.Sockets.Socket> luulf { get; }
        pommz<Rebex.Net.ISocket> avure { get; }
    }
}
