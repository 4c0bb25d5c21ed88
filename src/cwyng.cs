/*
 * Adds to edygo two Task<int> methods that take an hjwxz; bknqq also takes a TimeSpan.
 */
using System.Threading.Tasks;

namespace drabedex
{
    internal interface cwyng : edygo, vbjai, System.IDisposable, fpnyg
    {
        Task<int> sirpe(hjwxz p0);
        Task<int> bknqq(hjwxz p0, System.TimeSpan p1);
    }
}
