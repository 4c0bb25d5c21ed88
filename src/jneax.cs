using Rebex.Net.Tls13;
using System.Net.Sockets;

namespace drabedex
{
    /// <summary>
    /// An int-backed enum with the values 0, 2 and 3; 1 matches no member.
    /// </summary>
    internal enum jneax : int
    {
        looqz = 0,
        bxqyx = 2,
        mudgi = 3,
    }
}
