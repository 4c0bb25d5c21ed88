/*
 * A byte-backed enum with the values 1, 3 and 4; zero, its default, matches no member.
 */
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal enum ckisp : byte
    {
        eszup = 1,
        exdjx = 3,
        efjnt = 4,
    }
}
