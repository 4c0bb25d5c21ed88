/*
 * A disposable contract whose methods all return a suwvx. smzfd is the only one that does not take
 * a suwvx: it takes a gucky, a ufttz, an nqnml and an optional fevko that defaults to null. The
 * rest take an existing suwvx, some also with an nqnml, a pommz<fpxeq>, a nullable tythe and a
 * Rebex StandardCipherSuite.
 */
using System;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal interface iauyh : IDisposable
    {
        suwvx smzfd(gucky p0, ufttz p1, nqnml p2, fevko p3 = null);
        suwvx umkdl(suwvx p0, nqnml p1);
        suwvx hyoia(suwvx p0, nqnml p1);
        /// <summary>
        /// ctxux and xomrt share the same five-parameter signature, so the compiler cannot tell a
        /// call meant for one from a call to the other.
        /// </summary>
        suwvx ctxux(suwvx p0, nqnml p1, pommz<fpxeq> p2, tythe? p3, Rebex.Net.Tls13.StandardCipherSuite p4);
        suwvx xomrt(suwvx p0, nqnml p1, pommz<fpxeq> p2, tythe? p3, Rebex.Net.Tls13.StandardCipherSuite p4);
        suwvx ukeui(suwvx p0, suwvx p1);
        suwvx xxyda(suwvx p0);
        suwvx rvcov(suwvx p0);
        suwvx mpgtt(suwvx p0);
        suwvx ujtpa(suwvx p0);
        suwvx rtrml(suwvx p0);
    }
}
