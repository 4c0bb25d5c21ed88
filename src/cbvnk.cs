/*
 * A disposable contract made mostly of parameterless methods that each return one value: a bool, a
 * byte, a signed or unsigned 16-, 32- or 64-bit integer, a string, a string array, a byte array or
 * a ctdwy<byte>. Beside these, a few methods take an int or a byte array with two ints.
 */
using System;
using System.Runtime.Versioning;
using Microsoft.Win32.SafeHandles;

namespace drabedex
{
    internal interface cbvnk : IDisposable
    {
        int qkkqo { get; }
        /// <summary>
        /// twmbs is the only member with a setter, so callers can assign it; qkkqo can only be
        /// read.
        /// </summary>
        int twmbs { get; set; }
        void ttkhe(int p0);
        byte yxsfm();
        void nezsg(byte[] p0, int p1, int p2);
        byte[] pflqx(int p0);
        ctdwy<byte> gluxi(int p0);
        byte[] elalx();
        bool wfldl();
        long tnofx();
        ulong nrpvo();
        int xmxyk();
        uint zfywr();
        short luigd();
        ushort fiebv();
        byte[] fkrrd();
        string fecpk();
        string bvpme();
        string[] lkmbn();
        byte[] kpvvr();
        string kgyjy();
        ctdwy<byte> kqnkr();
        ctdwy<byte> xykzf();
        ctdwy<byte> dtajb(ctdwy<byte> p0);
    }
}
