/*
 * An int-backed enum of sparse values from 2 to 267 in ascending order. Any number not listed
 * matches no member, so a check that a value lies between the lowest and highest members does not
 * show that it is defined.
 */
using System.Net.Sockets;

namespace drabedex
{
    internal enum ltped : int
    {
        nzqby = 2,
        suzzy = 3,
        xrvim = 5,
        ihfpr = 6,
        kstow = 18,
        svgxm = 25,
        eodgs = 29,
        tphaj = 30,
        knaqn = 32,
        soxeo = 39,
        lubks = 80,
        payeb = 87,
        dxyqy = 110,
        njdaf = 112,
        lrjlf = 123,
        qgmty = 145,
        ldxwf = 183,
        zuanc = 206,
        uyhyz = 267,
    }
}
