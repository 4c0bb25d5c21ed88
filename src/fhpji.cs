/*
 * A byte-backed enum with the values 0, 1, 2 and 255; 255 is the largest value a byte can hold.
 */
namespace drabedex
{
    internal enum fhpji : byte
    {
        utvpr = 0,
        qwwcs = 1,
        wjfgh = 2,
        duayw = 255,
    }
}
