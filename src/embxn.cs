/*
 * A disposable contract in which zvfge produces a cbvnk from a ctdwy<byte>, and hxuso accepts a
 * cbvnk.
 */
using System;

namespace drabedex
{
    internal interface embxn : IDisposable
    {
        void hxuso(cbvnk p0);
        cbvnk zvfge(ctdwy<byte> p0);
    }
}
