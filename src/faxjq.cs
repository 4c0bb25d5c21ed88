/*
 * Exposes a long property tfsqz, a byte lookup by long index, a method returning a byte array, and
 * one that takes a Stream.
 */
using System.IO;

namespace drabedex
{
    internal interface faxjq
    {
        byte[] gnvok();
        void gimzq(System.IO.Stream p0);
        byte bkjzx(long p0);
        long tfsqz { get; }
    }
}
