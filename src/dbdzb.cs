/*
 * An int-backed enum with the consecutive values 0 to 2; cmons (0) is the default.
 */
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal enum dbdzb : int
    {
        cmons = 0,
        dhehc = 1,
        iemsp = 2,
    }
}
