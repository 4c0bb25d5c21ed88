/*
 * A disposable contract in which pusik maps an int to a ctdwy<byte>, nibqa returns a uint, and
 * xrjai maps a uint to a uint.
 */
using System;

namespace drabedex
{
    internal interface kpfuq : IDisposable
    {
        ctdwy<byte> pusik(int p0);
        uint nibqa();
        uint xrjai(uint p0);
    }
}
