/*
 * A [Flags] enum with two single-bit members, plus gjmgp = 3, which equals kcdil | nuexz and so is
 * set only when both bits are.
 */
using System;

namespace drabedex
{
    [Flags] internal enum epdet : int
    {
        kcdil = 1 << 0,
        nuexz = 1 << 1,
        gjmgp = 3,
    }
}
