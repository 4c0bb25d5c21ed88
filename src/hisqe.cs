/*
 * A disposable contract keyed on Rebex's StandardCipherSuite. nswcs returns a bool for a suite,
 * four other methods each return a different type for a suite, and gmkxg returns a
 * ctdwy<StandardCipherSuite>.
 */
using System;
using Rebex.Net.Tls13;

namespace drabedex
{
    internal interface hisqe : IDisposable
    {
        nbwnc mpjxm(StandardCipherSuite p0);
        bool nswcs(StandardCipherSuite p0);
        okojq swfbp(StandardCipherSuite p0);
        enpkr tytay(StandardCipherSuite p0);
        hpqqn vdigx(StandardCipherSuite p0);
        ctdwy<StandardCipherSuite> gmkxg();
    }
}
