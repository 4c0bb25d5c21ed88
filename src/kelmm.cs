using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace drabedex
{
    /// <summary>
    /// Offers four kinds of input for a TaskCompletionSource&lt;T0&gt;: a T0 value, one Exception,
    /// a sequence of exceptions, or nothing besides the source. Each kind appears twice, once
    /// returning bool (gniog, fnlxx, outun, njpeg) and once returning void (mzosg, xdxww, tiecy,
    /// aljvf).
    /// </summary>
    internal interface kelmm<T0>
    {
        bool gniog(T0 p0, TaskCompletionSource<T0> p1);
        void mzosg(T0 p0, TaskCompletionSource<T0> p1);
        bool outun(IEnumerable<Exception> p0, TaskCompletionSource<T0> p1);
        bool fnlxx(Exception p0, TaskCompletionSource<T0> p1);
        void tiecy(IEnumerable<Exception> p0, TaskCompletionSource<T0> p1);
        void xdxww(Exception p0, TaskCompletionSource<T0> p1);
        bool njpeg(TaskCompletionSource<T0> p0);
        void aljvf(TaskCompletionSource<T0> p0);
    }
}
