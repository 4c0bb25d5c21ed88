/*
 * Extends agatj, vllkr and IDisposable with zvigw, which takes a keixf, the same parameter type
 * that drazz.qnygh takes.
 */
using System.Net.Sockets;

namespace drabedex
{
    internal interface jgyxv : agatj, vllkr, System.IDisposable
    {
        void zvigw(keixf p0);
    }
}
