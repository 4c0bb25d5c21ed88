/*
 * Supplies channel binding data for authentication, looked up either by gwlzw or by
 * ChannelBindingType, with a Has test and a Get for each.
 */
using Rebex.Security.Authentication;

namespace drabedex
{
	internal interface IChannelBindingSource
	{
		ChannelBinding GetChannelBinding(gwlzw kind);

		bool HasChannelBinding(gwlzw kind);

		ChannelBinding GetChannelBinding(ChannelBindingType bindingType);

		bool HasChannelBinding(ChannelBindingType bindingType);
	}
}
