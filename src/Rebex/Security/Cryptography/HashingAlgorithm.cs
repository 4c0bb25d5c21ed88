using System;
using System.Security.Cryptography;

namespace Rebex.Security.Cryptography
{
	internal enum HashingAlgorithmId
	{
		SHA1,
	}

	internal class HashingAlgorithm
	{
		/// <summary>
		/// Computes the hash of the data with the framework's implementation of the algorithm.
		/// </summary>
		public static byte[] ComputeHash(HashingAlgorithmId algorithm, byte[] data)
		{
			if (algorithm != HashingAlgorithmId.SHA1)
				throw new NotSupportedException("Unsupported hashing algorithm.");

			return SHA1.HashData(data);
		}
	}
}
