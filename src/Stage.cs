/*
 * Numbered stages with None at -1; Stage0 is 0, so a default value is Stage0, not None.
 */
namespace drabedex
{
	internal enum Stage
	{
		None = -1,
		Stage0 = 0,
		Stage1 = 1,
		Stage2 = 2,
		Stage3 = 3,
		Stage4 = 4,
		Stage5 = 5,
		Stage6 = 6,
		Stage7 = 7,
		Stage8 = 8,
		Stage9 = 9,
		Stage10 = 10,
		Stage11 = 11,
		Stage12 = 12,
		Stage13 = 13,
		Stage14 = 14,
		Stage15 = 15,
	}
}
