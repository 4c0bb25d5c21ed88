using System;

namespace Rebex.Internal
{
	/// <summary>
	/// Marks a method that blocks the calling thread until its work is done.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class BlockingOperationAttribute : Attribute
	{
	}
}
