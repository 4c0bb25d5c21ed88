/*
 * Generic delegate that maps one input to a result.
 */
namespace drabedex
{
	internal delegate TResult Transform<TInput, TResult>(TInput arg);
}
