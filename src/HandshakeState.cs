/*
 * Byte-sized TLS client handshake states, numbered in the order the client waits for each server
 * message.
 */
namespace drabedex
{
	internal enum HandshakeState : byte
	{
		Start = 0,
		WaitServerHello = 1,
		WaitEncryptedExtensions = 2,
		WaitCertificateRequest = 3,
		WaitCertificate = 4,
		WaitCertificateVerify = 5,
		WaitFinished = 6,
		Connected = 7,
		Closed = 8,
	}
}
