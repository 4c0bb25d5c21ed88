/*
 * Log category flags; All (31) is the OR of the five single bits.
 */
using System;

namespace drabedex
{
	[Flags]
	internal enum LogCategories
	{
		None = 0,
		Handshake = 1,
		Records = 2,
		Alerts = 4,
		Keys = 8,
		Certificates = 16,
		All = 31,
	}
}
