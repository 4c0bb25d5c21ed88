/*
 * A disposable contract over wttcc and sozjq values with a Rebex HashingAlgorithmId. zanqd returns
 * bytes; nhqop takes an extra ctdwy<byte> and returns a bool.
 */
using System;
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal interface ecbkd : IDisposable
    {
        bool nhqop(wttcc p0, sozjq p1, ctdwy<byte> p2, HashingAlgorithmId p3);
        ctdwy<byte> zanqd(wttcc p0, sozjq p1, HashingAlgorithmId p2);
    }
}
