/*
 * An int-backed enum with the values 0 to 2; hobvv (0) is the default.
 */
namespace drabedex
{
    internal enum hhsfw : int
    {
        hobvv = 0,
        yidrs = 1,
        nipwr = 2,
    }
}
