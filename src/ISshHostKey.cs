/*
 * SSH host key that signs data under a named algorithm and exports its public key in default or
 * named form; it also exposes its algorithm, size, certificate, fingerprint and whether a private
 * key is present.
 */
using Rebex.Net;
using Rebex.Security.Certificates;

namespace drabedex
{
	internal interface ISshHostKey
	{
		byte[] Sign(byte[] data, string algorithm, bool includeHeader);

		byte[] GetPublicKey();

		SshHostKeyAlgorithm Algorithm { get; }

		int KeySize { get; }

		Certificate Certificate { get; }

		SshFingerprint Fingerprint { get; }

		byte[] GetPublicKey(string algorithm);

		bool HasPrivateKey { get; }
	}
}
