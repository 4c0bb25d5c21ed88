/*
 * Flags choosing which file attributes a value carries; the combined members are ORs of the single
 * bits.
 */
using System;

namespace drabedex
{
	[Flags]
	internal enum FileAttributeFlags
	{
		Size = 1,
		UserId = 2,
		GroupId = 4,
		Permissions = 8,
		AccessTime = 16,
		ModifyTime = 32,
		CreateTime = 64,
		Owner = 128,
		Group = 256,
		Acl = 512,
		Extended = 1024,
		Bits = 32768,
		SizeAndModifyTime = 33,
		SizeAndCreateTime = 65,
		/// <summary>
		/// 97 is Size|ModifyTime|CreateTime (1+32+64), which leaves out AccessTime.
		/// </summary>
		SizeAndTimes = 97,
		SizeCreateTimeAndOwner = 193,
		/// <summary>
		/// 1052 is Extended|AccessTime|Permissions|GroupId (1024+16+8+4).
		/// </summary>
		AccessDetails = 1052,
	}
}
