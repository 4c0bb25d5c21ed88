/*
 * Exposes one read-only bool, bpudd.
 */
namespace drabedex
{
    internal interface ijqoh
    {
        bool bpudd { get; }
    }
}
