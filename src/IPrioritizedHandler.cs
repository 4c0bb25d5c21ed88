/*
 * Async handler that carries an orqsw target and an int priority.
 */
namespace drabedex
{
	internal interface IPrioritizedHandler : IAsyncHandler
	{
		orqsw Target { get; }

		int Priority { get; }
	}
}
