/*
 * Creates qpiaq key shares and computes hhgga secrets from its own shares, the peer's bytes and a
 * fevko context.
 */
using System;

namespace drabedex
{
	internal interface IKeyShareProvider : IDisposable
	{
		qpiaq CreateKeyShare(nynuu kind, suwvx settings, oaubo group);

		sohyt<hhgga> ComputeSecrets(sohyt<qpiaq> shares, ctdwy<byte> peerData, fevko context);
	}
}
