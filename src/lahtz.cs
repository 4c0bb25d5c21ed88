/*
 * An int-backed enum with the values 0 to 2; ffxkz (0) is the default.
 */
namespace drabedex
{
    internal enum lahtz : int
    {
        ffxkz = 0,
        toodm = 1,
        sszkt = 2,
    }
}
