/*
 * Creates and verifies signatures from a wttcc key, an sozjq scheme and a hash algorithm, with
 * signatures held as ctdwy bytes.
 */
using System;
using Rebex.Security.Cryptography;

namespace drabedex
{
	internal interface ISignatureScheme : IDisposable
	{
		bool VerifySignature(wttcc key, sozjq scheme, ctdwy<byte> signature, HashingAlgorithmId hashAlgorithm);

		ctdwy<byte> CreateSignature(wttcc key, sozjq scheme, HashingAlgorithmId hashAlgorithm);
	}
}
