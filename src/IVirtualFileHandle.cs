/*
 * File handle that is closed with a flush choice and whose attributes can be set.
 */
namespace drabedex
{
	internal interface IVirtualFileHandle
	{
		void Close(bool flush);

		void SetAttributes(tiyxn attributes);
	}
}
