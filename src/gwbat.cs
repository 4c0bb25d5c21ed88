/*
 * Declares eboft, which takes an Action<ArraySegment<T0>>.
 */
using System;

namespace drabedex
{
    internal interface gwbat<T0>
    {
        void eboft(Action<ArraySegment<T0>> p0);
    }
}
