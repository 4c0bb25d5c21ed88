/*
 * Outcome of an operation; Pending is 0 and so is the default value.
 */
namespace drabedex
{
	internal enum OperationStatus
	{
		Pending = 0,
		Succeeded = 1,
		Failed = 2,
	}
}
