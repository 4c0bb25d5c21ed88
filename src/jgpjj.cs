using System;
using System.Net.Sockets;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Net;

namespace drabedex
{
    /// <summary>
    /// A delegate that takes a bcibk log, a session object id and an Exception, and returns a bool.
    /// </summary>
    internal delegate bool jgpjj(bcibk log, int sessionObjectId, System.Exception error);
}
