/*
 * Events in a channel's life, from opening and data through end-of-file to closing or failure.
 */
namespace drabedex
{
	internal enum ChannelEvent
	{
		None = 0,
		Opened = 1,
		Data = 2,
		Eof = 4,
		Closed = 5,
		Failed = 6,
	}
}
