/*
 * An int-backed enum with the values 0 to 2; lktta (0) is the default.
 */
namespace drabedex
{
    internal enum gdhav : int
    {
        lktta = 0,
        fhnjs = 1,
        ttmay = 2,
    }
}
