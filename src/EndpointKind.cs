/*
 * Which end of a connection this is; Client is 0, so a default value means Client.
 */
namespace drabedex
{
	internal enum EndpointKind
	{
		Client = 0,
		Server = 1,
	}
}
