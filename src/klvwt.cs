/*
 * Declares an int property gnudp and a getter indexed by int that returns T0.
 */
namespace drabedex
{
    internal interface klvwt<T0>
    {
        int gnudp { get; }
        T0 this[int index] { get; }
    }
}
