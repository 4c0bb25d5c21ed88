/*
 * Combines ruqob, uxuva and IDisposable, and adds a ConcurrentDictionary that maps Guid keys to
 * qpiaq values and is safe to use from several threads.
 */
using System;

namespace drabedex
{
    internal interface cfctw : ruqob, uxuva, IDisposable
    {
        System.Collections.Concurrent.ConcurrentDictionary<Guid, qpiaq> uyjmv { get; }
    }
}
