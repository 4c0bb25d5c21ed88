using System;
using System.IO;

namespace Rebex.Internal
{
	internal static class MyFileStream
	{
		/// <summary>
		/// Opens a file; an I/O or access error is thrown as the exception that wrap makes of its
		/// message and the error.
		/// </summary>
		public static FileStream Open(string path, FileMode mode, FileAccess access, FileShare share, Func<string, Exception, Exception> wrap)
		{
			try
			{
				return new FileStream(path, mode, access, share);
			}
			catch (IOException ex)
			{
				throw wrap(ex.Message, ex);
			}
			catch (UnauthorizedAccessException ex)
			{
				throw wrap(ex.Message, ex);
			}
		}
	}
}
