/*
 * An int-backed enum numbered from 1 to 27 with no gaps; zero, its default, matches no member, so
 * an unset value cannot be mistaken for any member.
 */
namespace drabedex
{
    internal enum kzeui : int
    {
        solns = 1,
        sqovn = 2,
        cugln = 3,
        unrqn = 4,
        clqqa = 5,
        yvyuo = 6,
        qigdo = 7,
        rybkx = 8,
        gghld = 9,
        zqyht = 10,
        juyki = 11,
        evgmn = 12,
        hvhxz = 13,
        bhtnd = 14,
        pzgir = 15,
        pxwwp = 16,
        zinkp = 17,
        kyrhe = 18,
        bugus = 19,
        hffhe = 20,
        rfoth = 21,
        hjjzw = 22,
        mhqik = 23,
        tjpqz = 24,
        chrvy = 25,
        htfao = 26,
        tpsac = 27,
    }
}
