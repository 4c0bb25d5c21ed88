/*
 * Tracks the lifecycle state of a client channel across threads: whether send and receive are
 * open, whether it started, stopped, failed or was disposed. Set-once fsjpp flags make start,
 * stop, send, receive and wait each succeed for one caller only. Two aqlik tasks report disposal
 * and completion. The first exception passed to cvdvn is kept in xrdio. The guard methods throw
 * InvalidOperationException or ObjectDisposedException when an operation comes in the wrong state.
 */
using System;
using System.Threading.Tasks;
namespace drabedex
{
    /// <summary>synchronization for async operation on client channel</summary>
    internal sealed class ejeus
    {
        /// <summary>Sending on closed channel</summary>
        public const string yaykr = "Could not send data. (Send) channel is invalid/disposed.";

        /// <summary>Receiving on closed channel</summary>
        public const string kmvph = "Could not receive data. (Receive) channel is invalid/disposed.";

        /// <summary>Channel not started</summary>
        public const string nrlpb = "The channel is not started. Call method Start first.";

        /// <summary>
        /// Set-once flag behind jswfi; only the first caller gets true.
        /// </summary>
        private readonly fsjpp waitFlag;

        /// <summary>
        /// Set once by bksvm; it also backs duhew and the bytbu check.
        /// </summary>
        private readonly fsjpp startFlag;

        private readonly fsjpp stopFlag;

        /// <summary>
        /// Completed by yknua; once it is done, auiib and vgreg throw ObjectDisposedException.
        /// </summary>
        private readonly aqlik<object> disposedTask;

        private readonly fsjpp sendFlag;

        private readonly fsjpp receiveFlag;

        /// <summary>
        /// Completed with 0 by atcaz, or by whoever holds eojrd; later results are ignored.
        /// </summary>
        private readonly aqlik<int> completionTask;

        private bool closing;

        private bool receiveOpen;

        private bool sendOpen;

        private bool failed;

        /// <summary>
        /// Set-once signal raised by the ecigi setter, and assigned only in the constructor.
        /// </summary>
        private fsjpp signalFlag;

        /// <summary>
        /// Holds the first exception recorded by cvdvn; empty (tohpt) until then.
        /// </summary>
        private pommz<Exception> lastException;

        public ejeus()
        {
            waitFlag = new fsjpp();
            startFlag = new fsjpp();
            stopFlag = new fsjpp();
            sendFlag = new fsjpp();
            receiveFlag = new fsjpp();
            yiirt = new fsjpp();
            disposedTask = new aqlik<object>();
            completionTask = new aqlik<int>();
            // Both directions start closed; only bksvm, or a direct set, opens them.
            yheek = vrlrx = false;
            xrdio = pommz<Exception>.tohpt;
            ecigi = false;
        }

        public bool yheek
        {
            get
            {
                return receiveOpen;
            }
            set
            {
                receiveOpen = value;
            }
        }

        public bool vrlrx
        {
            get
            {
                return sendOpen;
            }
            set
            {
                sendOpen = value;
            }
        }

        public bool motqc
        {
            get
            {
                return failed;
            }
            private set
            {
                failed = value;
            }
        }

        public bool ecigi
        {
            get
            {
                return closing;
            }
            set
            {
                // The signal fires only on the first false-to-true change of closing while send is
                // still open and no exception is recorded. Because yiirt is set-once, later
                // changes cannot signal again.
                if (!closing && value && vrlrx)
                {
                    if (xrdio.zmlnw)
                    {
                        yiirt.ikahc();
                    }
                }
                closing = value;
            }
        }

        /// <summary>Gets the task that completes when this object is disposed (channel closed).</summary>
        public Task uqxie
        {
            get
            {
                return disposedTask.nrudl;
            }
        }

        /// <summary>
        /// With an exception, keeps only the first one (later ones are dropped while xrdio holds a
        /// value) and marks the channel failed. It always closes the send direction. Without an
        /// exception, it closes send and leaves motqc unchanged.
        /// </summary>
        public void cvdvn(Exception exception = null)
        {
            if (exception != null)
            {
                if (xrdio.zmlnw)
                {
                    xrdio = exception;
                }
                motqc = true;
            }
            vrlrx = false;
        }

        public void lqdpd()
        {
            yheek = false;
        }

        /// <summary>
        /// Only the first call opens both directions and returns true. A repeat returns false and
        /// leaves the flags alone, even if ktyna closed them.
        /// </summary>
        public bool bksvm()
        {
            bool flag = startFlag.ikahc();
            if (flag)
            {
                vrlrx = yheek = true;
            }
            return flag;
        }

        /// <summary>
        /// Only the first call closes both directions; it does not clear startFlag, so duhew stays
        /// true after a stop.
        /// </summary>
        public bool ktyna()
        {
            bool flag = stopFlag.ikahc();
            if (flag)
            {
                vrlrx = yheek = false;
            }
            return flag;
        }

        /// <summary>
        /// Returns true to the single caller that claims the send; aluoh and bbofa each have their
        /// own flag.
        /// </summary>
        public bool aluoh()
        {
            return sendFlag.ikahc();
        }

        public bool bbofa()
        {
            return receiveFlag.ikahc();
        }

        public bool duhew
        {
            get
            {
                return startFlag.ixieo;
            }
        }

        public Task nmgpz
        {
            get
            {
                return completionTask.nrudl;
            }
        }

        /// <summary>
        /// Exposes the completion source itself, so other code can set the result that nmgpz
        /// reports.
        /// </summary>
        public aqlik<int> eojrd
        {
            get
            {
                return completionTask;
            }
        }

        public fsjpp yiirt
        {
            get
            {
                return signalFlag;
            }
            private set
            {
                signalFlag = value;
            }
        }

        public pommz<Exception> xrdio
        {
            get
            {
                return lastException;
            }
            set
            {
                lastException = value;
            }
        }

        /// <summary>prepare with reset error states</summary>
        public void tqvxx()
        {
            // Closes send, then receive, without recording an exception or touching the start,
            // stop and disposed state.
            cvdvn();
            lqdpd();
        }

        public bool jswfi()
        {
            return waitFlag.ikahc();
        }

        /// <summary>throws an exception -> disposed client access</summary>
        /// <typeparam name="TObject">client object type</typeparam>
        public void auiib<TObject>()
        {
            if (disposedTask.nrudl.IsCompleted)
            {
                throw new ObjectDisposedException(typeof(TObject).FullName);
            }
        }

        /// <summary>throws an exception with a specified message -> disposed client access</summary>
        /// <typeparam name="TObject">client object type</typeparam>
        /// <param name="objectName">description of closed object</param>
        public void vgreg<TObject>(string objectName)
        {
            if (disposedTask.nrudl.IsCompleted)
            {
                throw new ObjectDisposedException(typeof(TObject).FullName, objectName);
            }
        }

        /// <summary>
        /// Throws when send is closed, whether by cvdvn, ktyna, tqvxx, atcaz or the constructor's
        /// default.
        /// </summary>
        public void vhydx(Func<Exception, Exception> wrap)
        {
            if (!vrlrx)
            {
                // wrap lets the caller choose the exception type thrown around the
                // InvalidOperationException.
                throw wrap(new InvalidOperationException(yaykr));
            }
        }

        public void juttz(Func<Exception, Exception> wrap)
        {
            if (!yheek)
            {
                throw wrap(new InvalidOperationException(kmvph));
            }
        }

        /// <summary>
        /// Fails before any bksvm call; ktyna does not make it fail again.
        /// </summary>
        public void bytbu(Func<Exception, Exception> wrap)
        {
            if (!startFlag.ixieo)
            {
                // It checks the same startFlag.ixieo value that duhew reports.
                throw wrap(new InvalidOperationException(nrlpb));
            }
        }

        /// <summary>
        /// Repeat calls change nothing, because aqlik keeps the first result.
        /// </summary>
        public void yknua()
        {
            disposedTask.otaeo(null);
        }

        /// <summary>
        /// Closes send first, so vhydx rejects sends even before waiters on nmgpz resume.
        /// </summary>
        public void atcaz()
        {
            cvdvn();
            completionTask.otaeo(0);
        }
    }
}
