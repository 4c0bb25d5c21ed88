/*
 * An int-backed enum of single-bit members covering bits 0 to 17, plus three composite values; it
 * is declared without [Flags].
 */
namespace drabedex
{
    internal enum fnozm : int
    {
        iaqqc = 1 << 0,
        wcrja = 1 << 1,
        kcavv = 1 << 2,
        kvemp = 1 << 3,
        kyxto = 1 << 4,
        zxmlp = 1 << 5,
        jiaih = 1 << 6,
        mwngt = 1 << 7,
        fpzcj = 1 << 8,
        ipfxi = 1 << 9,
        vwcdv = 1 << 10,
        epkms = 1 << 11,
        qgngs = 1 << 12,
        rbyum = 1 << 13,
        ocrsd = 1 << 14,
        termo = 1 << 15,
        qrpbi = 1 << 16,
        jfoom = 1 << 17,
        /// <summary>
        /// 15728816 is 0xF000B0: bits 4, 5 and 7 (kyxto, zxmlp, mwngt) together with bits 20 to 23,
        /// which no single member names.
        /// </summary>
        lqqxl = 15728816,
        /// <summary>
        /// 251658296 is 0xF000038: bits 3, 4 and 5 (kvemp, kyxto, zxmlp) plus bits 24 to 27.
        /// </summary>
        tafjy = 251658296,
        /// <summary>
        /// int.MaxValue sets every non-sign bit, so this value contains every other member.
        /// </summary>
        yqiji = int.MaxValue,
    }
}
