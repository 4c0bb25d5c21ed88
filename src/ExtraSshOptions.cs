/*
 * SshOptions values with no named member, each a single bit: 2097152 is 1<<21 and 4194304 is
 * 1<<22.
 */
using Rebex.Net;

namespace drabedex
{
	internal static class ExtraSshOptions
	{
		public const SshOptions First = (SshOptions)2097152;

		public const SshOptions Second = (SshOptions)4194304;
	}
}
