/*
 * A [Flags] enum backed by int in which each member is a single distinct bit, so members combine
 * with | and are tested with &.
 */
using System;
using System.Net.Sockets;

namespace drabedex
{
    [Flags] internal enum ceeur : int
    {
        rvxxc = 1 << 0,
        mnflt = 1 << 1,
        uzefq = 1 << 2,
        oioff = 1 << 3,
        oxapo = 1 << 4,
        nrvbs = 1 << 5,
        pqzio = 1 << 6,
        ljjns = 1 << 7,
        ozvvy = 1 << 8,
        dkkcx = 1 << 9,
        pamjp = 1 << 10,
        fmeee = 1 << 11,
        mniqo = 1 << 12,
        zvuyo = 1 << 13,
        wyujm = 1 << 14,
        /// <summary>
        /// Bit 15 is skipped before this member and bit 24 before wxrmu, so no combination of
        /// members ever sets either of those bits.
        /// </summary>
        ndasd = 1 << 16,
        dvucj = 1 << 17,
        qvvqz = 1 << 18,
        sheck = 1 << 19,
        erdem = 1 << 20,
        rcled = 1 << 21,
        nnowa = 1 << 22,
        ifmkl = 1 << 23,
        wxrmu = 1 << 25,
        sawln = 1 << 26,
    }
}
