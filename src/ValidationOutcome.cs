/*
 * Validation result; Unknown is 0 and so the default value.
 */
namespace drabedex
{
	internal enum ValidationOutcome
	{
		Unknown = 0,
		Accepted = 1,
		Rejected = 2,
	}
}
