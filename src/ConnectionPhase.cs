/*
 * Connection phases, from initial setup through the handshake and the established state to
 * closing.
 */
namespace drabedex
{
	internal enum ConnectionPhase
	{
		Initial = 0,
		Handshake = 1,
		Established = 2,
		Closing = 3,
	}
}
