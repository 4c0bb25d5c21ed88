/*
 * SshChannelExtendedDataMode values 2 and 42, given by cast rather than by named members.
 */
using Rebex.Net;

namespace drabedex
{
	internal static class SshExtendedDataModes
	{
		public const SshChannelExtendedDataMode Internal = (SshChannelExtendedDataMode)2;

		public const SshChannelExtendedDataMode Custom = (SshChannelExtendedDataMode)42;
	}
}
