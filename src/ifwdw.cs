/*
 * An int-backed enum with the values 0 to 2; gsesk (0) is the default.
 */
namespace drabedex
{
    internal enum ifwdw : int
    {
        gsesk = 0,
        wsuim = 1,
        mrcil = 2,
    }
}
