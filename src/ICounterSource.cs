/*
 * guzsz counter that produces ulong values through Next.
 */
namespace drabedex
{
	internal interface ICounterSource : guzsz
	{
		ulong Next();
	}
}
