/*
 * Reads and writes typed values on an object by property name.
 */
namespace drabedex
{
	internal interface IPropertyAccessor
	{
		T GetValue<T>(object target, string name);

		void SetValue<T>(object target, string name, T value);
	}
}
