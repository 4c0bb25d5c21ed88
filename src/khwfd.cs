using System.Net.Sockets;
using Rebex.Security.Cryptography;

namespace drabedex
{
    /// <summary>
    /// An int-backed enum with the consecutive values 23 to 29, so 0 and any value outside that
    /// range match no member.
    /// </summary>
    internal enum khwfd : int
    {
        xwviy = 23,
        ciupz = 24,
        lksfw = 25,
        tanxm = 26,
        ngcxj = 27,
        mzpzl = 28,
        qwjwl = 29,
    }
}
