using System;

namespace drabedex
{
    /// <summary>
    /// A [Flags] enum of seven single-bit members plus one combination.
    /// </summary>
    [Flags] internal enum kseru : int
    {
        nrkkh = 1 << 0,
        lwwch = 1 << 1,
        yckcl = 1 << 2,
        riqbj = 1 << 3,
        ouiaa = 1 << 4,
        ksebe = 1 << 5,
        klkar = 1 << 6,
        /// <summary>
        /// bjxuq combines every member except ouiaa: 1 + 2 + 4 + 8 + 32 + 64 = 111, so bit 4 (value
        /// 16) stays clear.
        /// </summary>
        bjxuq = nrkkh | lwwch | yckcl | riqbj | ksebe | klkar,
    }
}
