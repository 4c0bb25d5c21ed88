/*
 * Key and IV bytes for an hpqqn suite, with a factory for ibxqy contexts.
 */
using System;

namespace drabedex
{
	internal interface ITrafficKeys : IDisposable
	{
		hpqqn Suite { get; }

		ibxqy CreateContext();

		ctdwy<byte> Key { get; }

		ctdwy<byte> IV { get; }
	}
}
