/*
 * Gives access to an IVirtualFileSystem through a single property.
 */
namespace drabedex
{
	internal interface IFileSystemProvider
	{
		IVirtualFileSystem FileSystem { get; }
	}
}
