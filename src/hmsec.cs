/*
 * An int-backed enum with the values 0 to 2; tlfzz (0) is the default.
 */
namespace drabedex
{
    internal enum hmsec : int
    {
        tlfzz = 0,
        hfzlj = 1,
        fifux = 2,
    }
}
