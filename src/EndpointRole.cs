/*
 * Endpoint role in which 0 means unset, so a default value is None rather than Client.
 */
namespace drabedex
{
	internal enum EndpointRole
	{
		None = 0,
		Client = 1,
		Server = 2,
	}
}
