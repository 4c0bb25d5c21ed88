/*
 * Pairs read-only int, string, bcibk, gfffs and bool properties with owkfg. owkfg takes arguments
 * of those same types, plus a second int and an ntqiz<axzkf>.
 */
using System.Net.Sockets;
using Rebex.Security.Certificates;

namespace drabedex
{
    internal interface crayp
    {
        int xstli { get; }
        string edmpn { get; }
        bcibk bmjgs { get; }
        gfffs drhrd { get; }
        bool laoal { get; }
        void wynsd();
        void owkfg(int p0, string p1, gfffs p2, bool p3, bcibk p4, int p5, ntqiz<axzkf> p6);
        int hxnlx();
        int bvxno();
    }
}
