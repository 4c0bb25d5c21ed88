/*
 * Extends ymqgc and IDisposable with fiyaf, which takes a byte array and two ints.
 */
using System;
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal interface eqjri : ymqgc, IDisposable
    {
        void fiyaf(byte[] p0, int p1, int p2);
    }
}
