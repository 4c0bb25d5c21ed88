/*
 * Declares a Task-returning DisposeAsync, which edygo, cwyng and cubca each combine with
 * IDisposable.
 */
using System.Threading.Tasks;

namespace drabedex
{
    internal interface fpnyg
    {
        Task DisposeAsync();
    }
}
