/*
 * A [Flags] enum whose member gozjm is 0, so HasFlag(gozjm) is true for any value and only cmfvf
 * carries a bit.
 */
using System;
using Rebex.Security.Cryptography;

namespace drabedex
{
    [Flags] internal enum lolgi : int
    {
        gozjm = 0,
        cmfvf = 1,
    }
}
