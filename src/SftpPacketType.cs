/*
 * SFTP packet type numbers 1 to 20 in unbroken sequence, covering session setup and file and
 * directory requests.
 */
namespace drabedex
{
	internal enum SftpPacketType
	{
		Init = 1,
		Version = 2,
		Open = 3,
		Close = 4,
		Read = 5,
		Write = 6,
		Lstat = 7,
		Fstat = 8,
		Setstat = 9,
		Fsetstat = 10,
		Opendir = 11,
		Readdir = 12,
		Remove = 13,
		Mkdir = 14,
		Rmdir = 15,
		Realpath = 16,
		Stat = 17,
		Rename = 18,
		Readlink = 19,
		Symlink = 20,
	}
}
