/*
 * Declares xyyqg, a generic method that returns a value of the requested reference type
 * TInterface.
 */
namespace drabedex
{
    internal interface grjjw
    {
        TInterface xyyqg<TInterface>() where TInterface : class;
    }
}
