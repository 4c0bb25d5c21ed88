/*
 * An int-backed enum starting at 1 with gaps at 5, 12 and 13; zero, its default, matches no
 * member.
 */
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal enum jrvhi : int
    {
        hcbas = 1,
        iyblu = 2,
        fpfqf = 3,
        aymli = 4,
        ugqdq = 6,
        wwzmt = 7,
        jtcxy = 8,
        tmtyh = 9,
        azjfl = 10,
        uzspt = 11,
        nyoim = 14,
        nnoap = 15,
        vdioy = 16,
    }
}
