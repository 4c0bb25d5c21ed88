/*
 * An int-backed enum with the values 0, 1, 2, 4, 6 and 7; 3 and 5 match no member.
 */
using System.Net.Sockets;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal enum gmnrx : int
    {
        znexa = 0,
        tabzm = 1,
        vahmk = 2,
        zmxmb = 4,
        rbutt = 6,
        thvhu = 7,
    }
}
