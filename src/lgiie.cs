/*
 * A byte-backed enum with the values 0 to 2; gfhdm (0) is the default.
 */
namespace drabedex
{
    internal enum lgiie : byte
    {
        gfhdm = 0,
        zugeg = 1,
        bmvxz = 2,
    }
}
