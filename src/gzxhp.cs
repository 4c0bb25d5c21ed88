/*
 * A ushort-backed enum with kanof = 0, scattered low values up to 21, and a run from 41 to 51 that
 * skips 46. Any value not listed matches no member.
 */
using System.Net.Sockets;

namespace drabedex
{
    internal enum gzxhp : ushort
    {
        kanof = 0,
        cjete = 1,
        gfnan = 5,
        aljxo = 10,
        snexq = 13,
        rnopb = 14,
        ozpeb = 15,
        tzzlb = 16,
        pznzt = 18,
        cdeig = 19,
        gabtw = 20,
        ctsau = 21,
        dffzt = 41,
        ecqvq = 42,
        evftx = 43,
        tqwau = 44,
        koqsb = 45,
        ezyrc = 47,
        quase = 48,
        eylep = 49,
        hernc = 50,
        rbosp = 51,
    }
}
