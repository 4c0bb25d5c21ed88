/*
 * A disposable contract over wuwpw values. It exposes a sequence, a pommz-wrapped single wuwpw and
 * an int, and has methods keyed by gzxhp that return a pommz<wuwpw> or a bool. oouei takes one
 * wuwpw, and two further methods take nothing.
 */
using System;
using System.Collections.Generic;

namespace drabedex
{
    internal interface hkvsk : IDisposable
    {
        IEnumerable<wuwpw> pvyfs { get; }
        pommz<wuwpw> hcbci { get; }
        int kpyve { get; }
        pommz<wuwpw> qcgpf(gzxhp p0);
        int emnlf();
        bool maxpy(gzxhp p0);
        void oouei(wuwpw p0);
        void ptyto();
    }
}
