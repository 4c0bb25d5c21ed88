/*
 * An int-backed enum with the consecutive values 0 to 4; ptdnv (0) is the default.
 */
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal enum geeam : int
    {
        ptdnv = 0,
        vgkzc = 1,
        twwxs = 2,
        cfkmy = 3,
        lzbmj = 4,
    }
}
