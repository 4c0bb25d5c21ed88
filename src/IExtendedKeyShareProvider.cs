/*
 * Key share provider that also creates shares from an oaubo group and suwvx settings, optionally
 * with hwtck options, and parses client or server share lists from bytes.
 */
using System;

namespace drabedex
{
	internal interface IExtendedKeyShareProvider : IKeyShareProvider, IDisposable
	{
		qpiaq CreateKeyShare(oaubo group, suwvx settings);

		qpiaq CreateKeyShare(oaubo group, suwvx settings, hwtck options);

		pommz<qpiaq> ParseClientShares(ctdwy<byte> data);

		pommz<qpiaq> ParseServerShares(ctdwy<byte> data);
	}
}
