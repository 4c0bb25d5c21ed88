/*
 * Declares szebk, which maps a byte array to a Rebex PrivateKeyInfo, and lhlvb, which maps in the
 * opposite direction.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace drabedex
{
    internal interface edirv
    {
        PrivateKeyInfo szebk(byte[] p0);
        byte[] lhlvb(PrivateKeyInfo p0);
    }
}
