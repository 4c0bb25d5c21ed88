/*
 * Declares a generic delegate that takes an ArraySegment<T0> and returns a Task<int>.
 */
using System;
using System.Threading.Tasks;

namespace drabedex
{
    internal delegate Task<int> jqvoi<T0>(ArraySegment<T0> segment);
}
