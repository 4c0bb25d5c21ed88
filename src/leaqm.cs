/*
 * Declares glxph, which maps one byte array to another.
 */
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Net;

namespace drabedex
{
    internal interface leaqm
    {
        byte[] glxph(byte[] p0);
    }
}
