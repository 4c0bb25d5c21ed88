/*
 * Access flags; ReadWrite (3) and ReadAppend (5) both contain the Read bit (1).
 */
using System;

namespace drabedex
{
	[Flags]
	internal enum AccessMode
	{
		None = 0,
		Read = 1,
		ReadWrite = 3,
		ReadAppend = 5,
	}
}
