/*
 * Byte sizes for authenticated-encryption nonces and tags, plus the text used when a tag check
 * fails.
 */
namespace drabedex
{
	internal static class AeadConstants
	{
		public const int MinTagSize = 8;

		public const int MaxTagSize = 16;

		public const int NonceSize = 12;

		/// <summary>
		/// Equals MaxTagSize (16), so this tag length sits at the top of the 8 to 16 range.
		/// </summary>
		public const int TagSize = 16;

		public const string TagMismatchMessage = "Authentication tag check failed.";
	}
}
