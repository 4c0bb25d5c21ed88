/*
 * Byte-sized SSH message numbers in which method-specific ranges reuse values, so several names
 * share one number.
 */
namespace drabedex
{
	internal enum SshMessageType : byte
	{
		Disconnect = 1,
		Ignore = 2,
		Unimplemented = 3,
		Debug = 4,
		ServiceRequest = 5,
		ServiceAccept = 6,
		ExtInfo = 7,
		KexInit = 20,
		NewKeys = 21,
		KexDhInit = 30,
		KexDhReply = 31,
		/// <summary>
		/// KexDhInit, KexDhGexRequestOld and KexEcdhInit all equal 30, and their replies share 31;
		/// which one applies depends on the key exchange method in use.
		/// </summary>
		KexDhGexRequestOld = 30,
		KexDhGexGroup = 31,
		KexDhGexInit = 32,
		KexDhGexReply = 33,
		KexDhGexRequest = 34,
		KexEcdhInit = 30,
		KexEcdhReply = 31,
		UserAuthRequest = 50,
		UserAuthFailure = 51,
		UserAuthSuccess = 52,
		UserAuthBanner = 53,
		UserAuthPkOk = 60,
		/// <summary>
		/// 60 is shared by four names and 61 by two, depending on the authentication method in use;
		/// ToString on such a value cannot be relied on to give a particular one of those names.
		/// </summary>
		UserAuthPasswdChangeReq = 60,
		UserAuthInfoRequest = 60,
		UserAuthInfoResponse = 61,
		UserAuthGssapiResponse = 60,
		UserAuthGssapiToken = 61,
		UserAuthGssapiExchangeComplete = 63,
		UserAuthGssapiError = 64,
		UserAuthGssapiErrorToken = 65,
		UserAuthGssapiMic = 66,
		GlobalRequest = 80,
		RequestSuccess = 81,
		RequestFailure = 82,
		ChannelOpen = 90,
		ChannelOpenConfirmation = 91,
		ChannelOpenFailure = 92,
		ChannelWindowAdjust = 93,
		ChannelData = 94,
		ChannelExtendedData = 95,
		ChannelEof = 96,
		ChannelClose = 97,
		ChannelRequest = 98,
		ChannelSuccess = 99,
		ChannelFailure = 100,
	}
}
