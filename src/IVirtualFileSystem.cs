/*
 * Path-based virtual file system: list directories by pattern, open files with an akrnq mode and
 * epdet access, create, delete, rename and link entries, handle attributes, and report lwaxg info.
 */
namespace drabedex
{
	internal interface IVirtualFileSystem
	{
		nkmzm OpenDirectory(string path, string pattern);

		IVirtualFile OpenFile(string path, akrnq mode, epdet access);

		void CreateDirectory(string path);

		void DeleteDirectory(string path);

		void DeleteFile(string path);

		tiyxn GetAttributes(string path);

		void SetAttributes(string path, tiyxn attributes);

		void Rename(string oldPath, string newPath);

		/// <summary>
		/// Takes the link path first and the target path it points to second.
		/// </summary>
		void CreateLink(string linkPath, string targetPath);

		lwaxg GetInfo();
	}
}
