/*
 * Places three array references at field offset 0, so assigning any one of cvfgc, qafqq or wyggu
 * changes what the other two read. The result is a single array object seen as byte[], ulong[] or
 * uint[].
 */
using System.Runtime.InteropServices;

namespace drabedex
{
    [StructLayout(LayoutKind.Explicit)]
    internal struct ibhls
    {
        [FieldOffset(0)] public byte[] cvfgc;
        [FieldOffset(0)] public ulong[] qafqq;
        [FieldOffset(0)] public uint[] wyggu;
    }
}
