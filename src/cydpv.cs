/*
 * An int-backed enum with two members, 0 and 1; vtrbk (0) is the default.
 */
namespace drabedex
{
    internal enum cydpv : int
    {
        vtrbk = 0,
        kqvzd = 1,
    }
}
