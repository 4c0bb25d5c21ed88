/*
 * An int-backed enum with the consecutive values 0 to 2; olamd (0) is the default.
 */
namespace drabedex
{
    internal enum exisj : int
    {
        olamd = 0,
        cgjfc = 1,
        fcssi = 2,
    }
}
