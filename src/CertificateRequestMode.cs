/*
 * Policy for asking for a certificate: not set, optional, required or forbidden.
 */
namespace drabedex
{
	internal enum CertificateRequestMode
	{
		None = 0,
		Optional = 1,
		Required = 2,
		Forbidden = 3,
	}
}
