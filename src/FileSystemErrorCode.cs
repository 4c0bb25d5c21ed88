/*
 * File system error codes: negative values mark local conditions such as cancellation or timeout,
 * and positive values are numbered status codes.
 */
namespace drabedex
{
	internal enum FileSystemErrorCode
	{
		Cancelled = -4,
		Timeout = -3,
		Unsupported = -2,
		Unknown = -1,
		Eof = 1,
		NoSuchFile = 2,
		PermissionDenied = 3,
		Failure = 4,
		BadMessage = 5,
		ConnectionLost = 6,
		NoSuchPath = 10,
		UnknownPrincipal = 16,
		LockConflict = 17,
		NotADirectory = 19,
		InvalidFilename = 20,
		CannotDelete = 22,
		InvalidParameter = 23,
		FileIsADirectory = 24,
		ByteRangeLockConflict = 25,
		ByteRangeLockRefused = 26,
		DeletePending = 27,
		FileCorrupt = 28,
		GroupInvalid = 30,
		/// <summary>
		/// Listed out of numeric order but still a positive code; no member is 0, so a default
		/// value has no name.
		/// </summary>
		WriteProtect = 12,
	}
}
