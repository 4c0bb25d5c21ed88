/*
 * Holds two internal int constants, frhdv = 15 and axgcd = 16, one apart.
 */
namespace drabedex
{
    internal static class gcixt
    {
        internal const int frhdv = 15;
        internal const int axgcd = 16;
    }
}
