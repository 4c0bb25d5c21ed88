/*
 * Named asynchronous reader whose read completes with an int.
 */
using System.Threading.Tasks;

namespace drabedex
{
	internal interface IAsyncReader
	{
		Task<int> ReadAsync();

		string Name { get; }
	}
}
