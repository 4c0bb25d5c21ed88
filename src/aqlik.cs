using System.Threading.Tasks;

namespace drabedex
{
    /// <summary>A task whose result is set once.</summary>
    internal sealed class aqlik<T>
    {
        private readonly TaskCompletionSource<T> source = new TaskCompletionSource<T>();

        public Task<T> nrudl
        {
            get
            {
                return source.Task;
            }
        }

        /// <summary>Sets the result; a later call changes nothing.</summary>
        public void otaeo(T result)
        {
            source.TrySetResult(result);
        }
    }
}
