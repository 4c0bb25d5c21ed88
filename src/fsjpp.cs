using System.Threading;

namespace drabedex
{
    /// <summary>A flag that is set once; thread-safe.</summary>
    internal sealed class fsjpp
    {
        private int value;

        /// <summary>Sets the flag; returns true only for the call that set it first.</summary>
        public bool ikahc()
        {
            return Interlocked.Exchange(ref value, 1) == 0;
        }

        /// <summary>Tells whether the flag is set.</summary>
        public bool ixieo
        {
            get
            {
                return Volatile.Read(ref value) != 0;
            }
        }
    }
}
