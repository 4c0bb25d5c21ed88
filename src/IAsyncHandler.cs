/*
 * Handler run asynchronously against a cubca context.
 */
using System.Threading.Tasks;

namespace drabedex
{
	internal interface IAsyncHandler
	{
		Task HandleAsync(cubca context);
	}
}
