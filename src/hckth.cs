/*
 * An int-backed enum with the values 0 to 2; yqfou (0) is the default.
 */
namespace drabedex
{
    internal enum hckth : int
    {
        yqfou = 0,
        tfhkz = 1,
        iuxca = 2,
    }
}
