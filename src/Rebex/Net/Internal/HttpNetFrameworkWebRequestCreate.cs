/*
 * Keeps one shared instance that implements IWebRequestCreate. Its Create method fails with
 * InvalidOperationException until SetCreator stores an HttpRequestCreator; after that, each URI is
 * passed on to that creator.
 */
using System.Net;

namespace Rebex.Net.Internal
{
    // forwards creation of web requests to the registered request creator
    internal class HttpNetFrameworkWebRequestCreate : IWebRequestCreate
    {
        private static HttpNetFrameworkWebRequestCreate s_instance = new HttpNetFrameworkWebRequestCreate();


        public static HttpNetFrameworkWebRequestCreate Instance
        {
            get
            {
                return s_instance;
            }
        }

        private HttpNetFrameworkWebRequestCreate()
        {
        }


        WebRequest IWebRequestCreate.Create(System.Uri requestUri)
        {
            if (m_creator == null)
            {
                throw new System.InvalidOperationException("Call HttpRequestCreator.Register first.");
            }

            return m_creator.Create(requestUri);
        }

        /// <summary>
        /// Replaces any earlier creator, so later Create calls use the new one. Passing null makes
        /// Create throw again.
        /// </summary>
        internal void SetCreator(Rebex.Net.HttpRequestCreator creator)
        {
            m_creator = creator;
        }

        private Rebex.Net.HttpRequestCreator m_creator;
    }
}
