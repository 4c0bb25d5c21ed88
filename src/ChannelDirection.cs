/*
 * Byte-sized direction of a channel: none, inbound or outbound.
 */
namespace drabedex
{
	internal enum ChannelDirection : byte
	{
		None = 0,
		Inbound = 1,
		Outbound = 2,
	}
}
