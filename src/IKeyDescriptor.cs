/*
 * Describes a key by algorithm name, algorithm id and size.
 */
using Rebex.Security.Cryptography;

namespace drabedex
{
	internal interface IKeyDescriptor
	{
		string AlgorithmName { get; }

		AsymmetricKeyAlgorithmId Algorithm { get; }

		int KeySize { get; }
	}
}
