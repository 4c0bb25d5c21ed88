/*
 * Exposes a read-only thzmw and three methods: two take a byte array with two ints (tjgro also
 * takes a wfuzp; lrbls returns an int), and qfiwy returns an int.
 */
using System.Net.Sockets;
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal interface kaxgk
    {
        thzmw fqfmj { get; }
        void tjgro(byte[] p0, int p1, int p2, wfuzp p3);
        int lrbls(byte[] p0, int p1, int p2);
        int qfiwy();
    }
}
