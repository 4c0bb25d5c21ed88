/*
 * Exposes one read-only ulong, psfro.
 */
namespace drabedex
{
    internal interface guzsz
    {
        ulong psfro { get; }
    }
}
