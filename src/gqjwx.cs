/*
 * An int-backed enum with two members, 0 and 1.
 */
namespace drabedex
{
    internal enum gqjwx : int
    {
        iqucg = 0,
        jwbcv = 1,
    }
}
