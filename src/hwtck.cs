/*
 * A [Flags] enum whose member edjmy is 0, so HasFlag(edjmy) returns true for any value and only
 * arpkw carries a bit.
 */
using System;

namespace drabedex
{
    [Flags] internal enum hwtck : int
    {
        edjmy = 0,
        arpkw = 1,
    }
}
