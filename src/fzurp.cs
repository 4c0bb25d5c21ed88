/*
 * A disposable generic contract over T0 with two methods that accept a T0, one synchronous (sumun)
 * and one Task-returning (xhtge). It also has qhivd, which takes a CancellationToken and yields a
 * T0, and mcpic, which returns a T0 array.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace drabedex
{
    internal interface fzurp<T0> : IDisposable
    {
        void sumun(T0 p0);
        Task xhtge(T0 p0);
        Task<T0> qhivd(CancellationToken p0);
        T0[] mcpic();
    }
}
