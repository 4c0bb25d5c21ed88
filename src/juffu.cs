/*
 * An int-backed enum with the values 0 to 2; nkqus (0) is the default.
 */
namespace drabedex
{
    internal enum juffu : int
    {
        nkqus = 0,
        gcfxk = 1,
        mkufl = 2,
    }
}
