/*
 * A disposable contract over Rebex certificate types. Its methods take CertificateChain,
 * Certificate or DistinguishedName inputs together with wexgr, gucky, wvssn or gknfw values. They
 * return ctdwy or pommz wrappers, a cljdi, booleans, or a Rebex TlsCertificateAcceptance.
 */
using System;
using System.Collections.Generic;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal interface ckcee : IDisposable
    {
        ctdwy<lseyk> hunqt(CertificateChain p0, wvssn p1);
        ctdwy<lseyk> hbxfv(CertificateChain p0);
        cljdi dhmzc(Certificate p0, IEnumerable<wexgr> p1, ctdwy<byte> p2, gucky p3);
        pommz<CertificateChain> hmfmg(ctdwy<lseyk> p0);
        bool xedyp(Certificate p0, ctdwy<byte> p1, wexgr p2, ctdwy<byte> p3, gucky p4);
        pommz<CertificateChain> tibst(ctdwy<DistinguishedName> p0);
        pommz<CertificateChain> cfkje(ctdwy<CertificateChain> p0, ctdwy<wexgr> p1, ctdwy<wexgr> p2);
        /// <summary>
        /// sgygf is the one member that returns Rebex's TlsCertificateAcceptance type; it works
        /// from a whole CertificateChain and a gknfw.
        /// </summary>
        TlsCertificateAcceptance sgygf(CertificateChain p0, gknfw p1);
        bool clhls(wexgr p0);
        bool prngy(CertificateChain p0, wexgr p1);
    }
}
