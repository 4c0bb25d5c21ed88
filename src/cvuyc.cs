/*
 * An int-backed enum whose zero member, yhexw, is its default. The other members hold fixed
 * constants that must stay exactly as written.
 */
using System.Net.Sockets;

namespace drabedex
{
    internal enum cvuyc : int
    {
        yhexw = 0,
        zivkf = 1162040064,
        aomqw = 1162038016,
        yfayk = 1162036304,
        ntpff = 1162036310,
        lonle = 1162038096,
        wdcfc = 1162038102,
        rqcjr = 1162036224,
        jddox = 4539211,
    }
}
