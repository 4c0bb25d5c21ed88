/*
 * Declares dwntx, which maps a string to an object, and lubfi, which takes a string and an object.
 */
namespace drabedex
{
    internal interface hxbjx
    {
        object dwntx(string p0);
        void lubfi(string p0, object p1);
    }
}
