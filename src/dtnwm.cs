/*
 * Exposes a single read-only imhki through ygpwu.
 */
namespace drabedex
{
    internal interface dtnwm
    {
        imhki ygpwu { get; }
    }
}
