/*
 * Record layer lifecycle: idle, active, closed; Idle is the default value.
 */
namespace drabedex
{
	internal enum RecordLayerState
	{
		Idle = 0,
		Active = 1,
		Closed = 2,
	}
}
