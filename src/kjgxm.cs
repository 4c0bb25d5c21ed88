/*
 * An int-backed enum with the consecutive values 0 to 4; asbbq (0) is the default.
 */
namespace drabedex
{
    internal enum kjgxm : int
    {
        asbbq = 0,
        xvehy = 1,
        dnjdf = 2,
        cavci = 3,
        zwdcy = 4,
    }
}
