/*
 * Extends kaxgk with one read-only bool, nogqg.
 */
namespace drabedex
{
    internal interface fyytt : kaxgk
    {
        bool nogqg { get; }
    }
}
