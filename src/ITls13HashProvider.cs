/*
 * Supplies TLS 1.3 hashing: nqnml key schedules by suite or by hash id, hash instances, the hash
 * id a suite uses, and whether a suite is supported.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace drabedex
{
	internal interface ITls13HashProvider : IDisposable
	{
		nqnml CreateKeySchedule(StandardCipherSuite suite);

		nqnml CreateKeySchedule(HashingAlgorithmId hashAlgorithm);

		bool IsSupported(StandardCipherSuite suite);

		HashingAlgorithm CreateHash(HashingAlgorithmId hashAlgorithm);

		HashingAlgorithmId GetHashAlgorithm(StandardCipherSuite suite);
	}
}
