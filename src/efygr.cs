/*
 * Extends uhdhw, vllkr and IDisposable with vxbqr, which takes an fkjfq; drazz has the same shape
 * but takes a keixf.
 */
using System.Net.Sockets;

namespace drabedex
{
    internal interface efygr : uhdhw, vllkr, System.IDisposable
    {
        void vxbqr(fkjfq p0);
    }
}
