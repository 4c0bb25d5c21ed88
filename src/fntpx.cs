/*
 * An int-backed enum with the values -1, 1 and 2; because no member is 0, default(fntpx) matches
 * none of them.
 */
namespace drabedex
{
    internal enum fntpx : int
    {
        zanpv = -1,
        leozp = 1,
        ffufx = 2,
    }
}
