/*
 * Padding choice: none or standard.
 */
namespace drabedex
{
	internal enum PaddingMode
	{
		None = 0,
		Standard = 1,
	}
}
