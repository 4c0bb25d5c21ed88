/*
 * Extends uhdhw, vllkr and IDisposable with one method, qnygh, which takes a keixf.
 */
using System;
using System.Net.Sockets;

namespace drabedex
{
    internal interface drazz : uhdhw, vllkr, IDisposable
    {
        void qnygh(keixf p0);
    }
}
