/*
 * An int-backed enum with the values 0 to 2; surbi (0) is the default.
 */
namespace drabedex
{
    internal enum iiswq : int
    {
        surbi = 0,
        bjvyx = 1,
        brbpr = 2,
    }
}
