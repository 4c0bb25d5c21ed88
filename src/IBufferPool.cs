/*
 * Pool that rents oilmi buffers by size and takes them back through Return.
 */
namespace drabedex
{
	internal interface IBufferPool<T>
	{
		oilmi<T> Rent(int size);

		void Return(oilmi<T> buffer);
	}
}
