/*
 * A byte-backed enum with a zero member, iqxth, and a run of values from 20 to 23.
 */
using System.Net.Sockets;

namespace drabedex
{
    internal enum fsssc : byte
    {
        iqxth = 0,
        bcpik = 20,
        vrgiz = 21,
        hittj = 22,
        aczws = 23,
    }
}
