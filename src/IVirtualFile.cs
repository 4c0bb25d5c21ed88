/*
 * Open file handle that adds read, write, seek from an iiswq origin, and flush.
 */
namespace drabedex
{
	internal interface IVirtualFile : IVirtualFileHandle
	{
		int Read(byte[] buffer, int offset, int count);

		void Write(byte[] buffer, int offset, int count);

		long Seek(iiswq origin, long offset);

		void Flush();
	}
}
