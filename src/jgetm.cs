/*
 * A byte-backed enum with the consecutive values 20 to 23; default(jgetm), which is 0, matches no
 * member.
 */
namespace drabedex
{
    internal enum jgetm : byte
    {
        jbwgv = 20,
        xiyii = 21,
        mmgxj = 22,
        cfbph = 23,
    }
}
