/*
 * Property accessor that also returns a koung node for a given name and value through With.
 */
namespace drabedex
{
	internal interface INodePropertyAccessor : IPropertyAccessor
	{
		koung With<T>(koung node, string name, T value);
	}
}
