/*
 * Adds to vbjai, IDisposable and fpnyg one ReceiveAsync method that takes an ArraySegment<byte>
 * and yields an int.
 */
using System.Threading.Tasks;

namespace drabedex
{
    internal interface edygo : vbjai, System.IDisposable, fpnyg
    {
        Task<int> ReceiveAsync(System.ArraySegment<byte> data);
    }
}
