/*
 * A byte-backed enum of non-contiguous values from 0 to 100, mostly multiples of ten, with runs at
 * 20–22, 40–51 and 70–71. Any byte not listed, such as 1 or 52, matches no member.
 */
using System.Security.Authentication;

namespace drabedex
{
    internal enum jmslm : byte
    {
        hhshk = 0,
        jiihx = 10,
        yxtol = 20,
        dyrsc = 21,
        iqbvr = 22,
        qphxs = 30,
        zhbpf = 40,
        kezje = 41,
        uazkb = 42,
        rfddk = 43,
        fxivq = 44,
        zwmbg = 45,
        bqdvg = 46,
        vaypp = 47,
        peggy = 48,
        jbcai = 49,
        jfheq = 50,
        fsidm = 51,
        zgbrh = 60,
        entht = 70,
        mtpnj = 71,
        mwllt = 80,
        uyxhe = 90,
        giexz = 100,
    }
}
