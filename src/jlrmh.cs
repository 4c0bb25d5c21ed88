/*
 * An int-backed enum with the values 0, 2 and 4; 1 and 3 match no member.
 */
namespace drabedex
{
    internal enum jlrmh : int
    {
        jsrkw = 0,
        ipney = 2,
        nrtbv = 4,
    }
}
