/*
 * A byte-backed enum with one member, sjoxj, which equals zero and so is also the enum's default
 * value.
 */
using System.Net.Sockets;
using Microsoft.Win32.SafeHandles;

namespace drabedex
{
    internal enum ceskd : byte
    {
        sjoxj = 0,
    }
}
