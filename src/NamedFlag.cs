/*
 * Pairs a name with an on-or-off setting.
 */
namespace drabedex
{
	internal struct NamedFlag
	{
		public string Name;

		public bool Enabled;
	}
}
