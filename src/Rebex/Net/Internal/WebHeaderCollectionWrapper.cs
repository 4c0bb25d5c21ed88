/*
 * Keeps an HttpHeaderCollection and a WebHeaderCollection in step. The constructor loads the
 * wrapped collection's headers through Add, and after that the Base overrides repeat adds, sets,
 * removes and clears on the wrapped collection.
 */
using System.Net;

namespace Rebex.Net.Internal
{
    // this class mirrors its header collection into the wrapped WebHeaderCollection
    // once the initial headers have been copied.
    internal class WebHeaderCollectionWrapper : HttpHeaderCollection
    {
        private readonly WebHeaderCollection m_headers;
        private readonly bool m_isMutable;

        public WebHeaderCollectionWrapper(WebHeaderCollection headers)
        {
            m_headers = headers;

            // copy existing headers without writing them back
            foreach (string key in headers.AllKeys)
            {
                Add(key, headers[key]);
            }

            // This flag is set only after the copy loop. While it is false, each Base override
            // returns early, so copied headers are not added to the wrapped collection a second
            // time.
            m_isMutable = true;
        }

        protected override void BaseAdd(string name, string value)
        {
            if (!m_isMutable)
            {
                return;
            }

            m_headers.Add(name, value);
        }

        protected override void BaseSet(string name, string value)
        {
            if (!m_isMutable)
            {
                return;
            }

            m_headers[name] = value;
        }

        protected override void BaseRemove(string name)
        {
            if (!m_isMutable)
            {
                return;
            }

            m_headers.Remove(name);
        }

        protected override void BaseClear()
        {
            if (!m_isMutable)
            {
                return;
            }

            m_headers.Clear();
        }
    }
}
