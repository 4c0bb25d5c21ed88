/*
 * Certificate key usage bits; DecipherOnly, 32768 (0x8000), sits outside the low byte that holds
 * the other eight.
 */
using System;

namespace drabedex
{
	[Flags]
	internal enum KeyUsageFlags
	{
		DigitalSignature = 128,
		NonRepudiation = 64,
		KeyEncipherment = 32,
		DataEncipherment = 16,
		KeyAgreement = 8,
		KeyCertSign = 4,
		CrlSign = 2,
		EncipherOnly = 1,
		DecipherOnly = 32768,
	}
}
