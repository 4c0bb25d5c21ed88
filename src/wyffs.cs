using System;
using System.Collections.Generic;

namespace drabedex
{
    /// <summary>
    /// A dictionary whose entries expire a given number of milliseconds after they were stored.
    /// Thread-safe.
    /// </summary>
    internal class wyffs<TKey, TValue>
    {
        private readonly Dictionary<TKey, KeyValuePair<long, TValue>> entries = new Dictionary<TKey, KeyValuePair<long, TValue>>();

        private readonly int expiration;

        public wyffs(int expiration)
        {
            this.expiration = expiration;
        }

        /// <summary>Returns the live value of the key, or default; an expired entry is dropped.</summary>
        public TValue wbawi(TKey key)
        {
            lock (entries)
            {
                KeyValuePair<long, TValue> entry;
                if (!entries.TryGetValue(key, out entry))
                {
                    return default(TValue);
                }
                if (Environment.TickCount64 - entry.Key > expiration)
                {
                    entries.Remove(key);
                    return default(TValue);
                }
                return entry.Value;
            }
        }

        /// <summary>Stores the value under the key and returns it.</summary>
        public TValue xzfqn(TKey key, TValue value)
        {
            lock (entries)
            {
                entries[key] = new KeyValuePair<long, TValue>(Environment.TickCount64, value);
                return value;
            }
        }

        public void rnoot()
        {
            lock (entries)
            {
                entries.Clear();
            }
        }
    }
}
