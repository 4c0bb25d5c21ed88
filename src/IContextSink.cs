/*
 * Sink that accepts an ibxqy context.
 */
namespace drabedex
{
	internal interface IContextSink
	{
		void Accept(ibxqy context);
	}
}
