/*
 * Flags that skip the revocation, time or name checks; None sets no skip bits.
 */
using System;

namespace drabedex
{
	[Flags]
	internal enum ValidationFlags
	{
		None = 0,
		SkipRevocation = 1,
		SkipTime = 2,
		SkipName = 4,
	}
}
