/*
 * Exposes mostly read-only state: a Task<int>, bytes, a long, a CancellationToken, a bool, two
 * ints, a pcrtx, a TimeSpan, and exceptions held both as a sequence and as a pommz-wrapped single
 * value. Alongside these are methods that take an Exception, an int or a vmuap<Exception, int>, or
 * take nothing, and return an int, a bool or nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace drabedex
{
    internal interface gfffs
    {
        Task<int> hzydx { get; }
        ctdwy<byte> uposz { get; }
        long uesme { get; }
        CancellationToken rrgly { get; }
        bool zuclf { get; }
        int icwaa { get; }
        int hqpdi { get; }
        pcrtx cfwoo { get; }
        TimeSpan fjenn { get; }
        IEnumerable<Exception> fylcd { get; }
        pommz<Exception> ofaet { get; }
        /// <summary>
        /// tnsqe is the only member that takes a vmuap pairing Exception with int; the other
        /// methods that take an exception take it on its own.
        /// </summary>
        void tnsqe(vmuap<Exception, int> p0);
        void aawqc(Exception p0);
        void mzdmu(int p0);
        void zpmvc();
        void oujih(Exception p0);
        bool wiccq();
        int rmqog(int p0);
        int qlwil();
        void lrvsy();
    }
}
