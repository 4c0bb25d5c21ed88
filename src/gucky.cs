/*
 * An int-backed enum with the values 0 to 2; ckcee, dzacg and iauyh all take or expose it.
 */
namespace drabedex
{
    internal enum gucky : int
    {
        mcwfj = 0,
        vtvps = 1,
        osgiy = 2,
    }
}
