/*
 * Delegate for an asynchronous operation on an array segment that completes with an int.
 */
using System;
using System.Threading.Tasks;

namespace drabedex
{
	internal delegate Task<int> AsyncSegmentOperation<T>(ArraySegment<T> segment);
}
