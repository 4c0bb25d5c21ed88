/*
 * TLS extension type codes; RenegotiationInfo 65281 is 0xFF01, and ServerName is 0 and so the
 * default value.
 */
namespace drabedex
{
	internal enum TlsExtensionType
	{
		SupportedGroups = 10,
		EcPointFormats = 11,
		SignatureAlgorithms = 13,
		RenegotiationInfo = 65281,
		ApplicationLayerProtocolNegotiation = 16,
		ExtendedMasterSecret = 23,
		ServerName = 0,
	}
}
