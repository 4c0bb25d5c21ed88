/*
 * A disposable contract with a large set of methods that each take a different parameter type and
 * all return ydbje<zqvbq>. Its properties include a sequence of dzacg and a pommz-wrapped dzacg,
 * so an instance can refer to other instances of the same type. Two further methods take a Rebex
 * KeyScheduleType and return a pommz<suwvx>, and ysdrp takes nothing.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace drabedex
{
    internal interface dzacg : IDisposable
    {
        gucky fpkqf { get; }
        acfxx vxbka { get; }
        long umzza { get; }
        IEnumerable<dzacg> ijijd { get; }
        pommz<dzacg> urfex { get; }
        IEnumerable<ofhoa> fpexh { get; }
        pommz<suwvx> kzmuq { get; }
        ydbje<zqvbq> mcmmi(kirwa p0);
        ydbje<zqvbq> pfbwg(jenzk p0);
        ydbje<zqvbq> kzern(wvkre p0);
        ydbje<zqvbq> vazxk(fsgon p0);
        ydbje<zqvbq> jgrnr(eomwc p0);
        ydbje<zqvbq> ztuit(fboln p0);
        ydbje<zqvbq> cbiri(ejhcb p0);
        ydbje<zqvbq> ninui(mxagv p0);
        ydbje<zqvbq> iiipo(wtsrk p0);
        ydbje<zqvbq> hstbh(lmwuc p0);
        ydbje<zqvbq> vcgzq(tckzi p0);
        ydbje<zqvbq> nugaa(blpry p0);
        ydbje<zqvbq> gnusn(gbmrj p0);
        ydbje<zqvbq> rfbvx(fitdt p0);
        ydbje<zqvbq> gcsnv(ahhpt p0);
        ydbje<zqvbq> ywpqi(wuefr p0);
        ydbje<zqvbq> hkdhi(fmwwa p0);
        pommz<suwvx> qonyr(KeyScheduleType p0);
        pommz<suwvx> jbwae(KeyScheduleType p0);
        void ysdrp();
    }
}
