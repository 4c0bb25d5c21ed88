using Rebex.Net;
using Rebex.Security.Certificates;

namespace drabedex
{
    /// <summary>
    /// Answers a server's certificate request with the client certificates when there are some,
    /// else asks the handler it wraps.
    /// </summary>
    internal sealed class oggkj : ICertificateRequestHandler
    {
        private readonly CertificateCollection certificates;

        private readonly ICertificateRequestHandler inner;

        public oggkj(CertificateCollection certificates, ICertificateRequestHandler inner)
        {
            this.certificates = certificates;
            this.inner = inner;
        }

        public Certificate Request(string[] acceptableIssuers)
        {
            if (certificates != null && certificates.Count > 0)
            {
                return certificates[0];
            }
            return inner != null ? inner.Request(acceptableIssuers) : null;
        }
    }
}
