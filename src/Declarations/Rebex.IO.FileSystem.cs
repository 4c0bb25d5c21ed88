// Empty declarations of the types that only the unused internal interfaces and enums name.
namespace Rebex.IO.FileSystem
{
	internal class NodeAttributes { }

	internal class NodeContent { }

	internal class NodeContentParameters { }

	internal class NodeTimeInfo { }

	internal enum NodeType
	{
		All,
	}
}
