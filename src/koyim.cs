/*
 * An int-backed enum with the values 0, 1, 3, 4, 5, 6 and 15; 2 and 7 to 14 match no member.
 */
namespace drabedex
{
    internal enum koyim : int
    {
        ktpif = 0,
        ycnfu = 1,
        qodtl = 3,
        hqfhn = 4,
        xbvsa = 5,
        uysgy = 6,
        zpzum = 15,
    }
}
