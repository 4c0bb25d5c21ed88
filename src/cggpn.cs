/*
 * Declares one method, fzwou, which takes a yggbr and returns nothing.
 */
namespace drabedex
{
    internal interface cggpn
    {
        void fzwou(yggbr p0);
    }
}
