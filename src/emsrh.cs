/*
 * Declares fvbnc, which takes bytes, two pommz-wrapped values and an srpfs, and returns a
 * ydbje<cpwxh>.
 */
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal interface emsrh
    {
        ydbje<cpwxh> fvbnc(ctdwy<byte> p0, pommz<hinhi> p1, pommz<ypigg> p2, srpfs p3);
    }
}
