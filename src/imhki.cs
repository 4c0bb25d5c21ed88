/*
 * A read-only string-keyed view with a string indexer that returns object, collections of keys and
 * values, a bool test on a key (dmwyi), and an enumerator of key/value pairs.
 */
using System.Collections.Generic;

namespace drabedex
{
    internal interface imhki
    {
        object this[string key] { get; }
        ICollection<string> ombjs { get; }
        ICollection<object> wwzna { get; }
        bool dmwyi(string p0);
        IEnumerator<KeyValuePair<string, object>> onjeg();
    }
}
