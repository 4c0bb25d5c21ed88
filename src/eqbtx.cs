/*
 * Extends ckcee with mrdhv, which maps a gknfw to a ctdwy<DistinguishedName>.
 */
using System;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace drabedex
{
    internal interface eqbtx : ckcee, IDisposable
    {
        ctdwy<DistinguishedName> mrdhv(gknfw p0);
    }
}
