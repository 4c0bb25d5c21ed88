/*
 * Declares one parameterless method, fsqog, which returns a byte array.
 */
namespace drabedex
{
    internal interface eejht
    {
        byte[] fsqog();
    }
}
