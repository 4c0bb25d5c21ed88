using System;
using Rebex.Security.Cryptography;

namespace drabedex
{
    /// <summary>
    /// Produces a dwpeb from a wttcc, a byte value and a Rebex HashingAlgorithmId.
    /// </summary>
    internal interface kvbbq : IDisposable
    {
        dwpeb pwocw(wttcc p0, ctdwy<byte> p1, HashingAlgorithmId p2);
    }
}
