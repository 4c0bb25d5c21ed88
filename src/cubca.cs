/*
 * Aggregates seven interfaces, including cwyng, edygo, fpnyg and IDisposable, and adds
 * Task-returning operations. msbhn takes the same arguments as elged plus a trailing bool.
 */
using System.Threading.Tasks;

namespace drabedex
{
    internal interface cubca : qoxmx, yjmlp, vbjai, System.IDisposable, fpnyg, edygo, cwyng
    {
        Task rhzkg(manrj p0);
        Task icpfx(zirbg p0);
        Task jwgsr(anwmh p0);
        Task<int> elged(wnfpn p0, pommz<suwvx> p1, pommz<suwvx> p2);
        Task<int> msbhn(wnfpn p0, pommz<suwvx> p1, pommz<suwvx> p2, bool p3);
        Task<crayp> jvzci();
        Task mfpne(pommz<suwvx> p0);
    }
}
