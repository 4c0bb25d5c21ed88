using System;
using System.IO;
using System.Net;
using System.Text;
using Rebex.Net.Internal;

namespace Rebex.Net
{
    /// <summary>
    /// Contains information about a response from an HTTP server.
    /// It is equivalent to standard .NET <see cref="HttpWebResponse"/>.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <b>HttpResponse</b> derives from the standard <see cref="WebResponse"/>
    /// class and is usually obtained from
    /// the <b>GetResponse</b> method of the <see cref="HttpRequest"/> class.
    /// </para>
    /// <note>
    /// <b>HttpResponse</b> objects must be
    /// closed explicitly - either using the Close method or the GetResponseStream which returns
    /// a <see cref="Stream"/>
    /// that can be closed. Failure to do so will prevent the connection from being
    /// reused.
    /// </note>
    /// </remarks>
    public class HttpResponse
        : WebResponse
    {
        /// <summary>
        /// Builds Headers and Cookies once from the raw reply headers, and neither changes after
        /// construction. cookieContainer may be null: cookies then still appear in Cookies, but
        /// none is stored and the port check below is skipped.
        /// </summary>
        internal HttpResponse(HttpResponseStream response, HttpRequestBase request, string httpMethod, Uri uri, TlsCipher negotiatedCipher, CookieContainer cookieContainer)
        {
            // store response
            m_response = response;

            // store uri
            m_uri = uri;

            // store cipher
            m_negotiatedCipher = negotiatedCipher;

            // store last-modified timestamp
            m_now = DateTime.Now;

            // store method
            Method = httpMethod;

            var responseHeaders = new WebHeaderCollection();
            var responseCookies = new CookieCollection();

            response.HttpHeaders.ForEach((name, value) =>
            {
                try
                {
                    // WebHeaderCollection throws ArgumentException for headers it restricts. Such
                    // a header is logged and left out of Headers, but the cookie handling below
                    // still runs for it.
                    responseHeaders.Add(name, value);
                }
                catch (ArgumentException)
                {
                    // Suppress some illegal headers, such as "Content-Length:".
                    LogHelper.Log(request, LogLevel.Debug, "HTTP", "Unable to process HTTP header '{0}': {1}", name, value);
                }

                bool isCookieHeader = string.Equals(name, "Set-Cookie", StringComparison.OrdinalIgnoreCase);
                // Only tested when the name is not Set-Cookie. The flag later selects the
                // default-path rule in HttpCookie.GetPath.
                bool isCookie2Header = !isCookieHeader && string.Equals(name, "Set-Cookie2", StringComparison.OrdinalIgnoreCase);

                if (isCookieHeader || isCookie2Header)
                {
                    bool isPartiallyParsed;

                    // Parse the cookie out of the header by hand, as this is not properly handled by .NET Framework mscorlib.
                    var cookies = HttpCookie.Parse(value, out isPartiallyParsed);
                    // isPartiallyParsed tells a value that could not be parsed apart from one that
                    // simply held no cookie; both cases are only logged.
                    if ((cookies == null) || (cookies.Count == 0))
                    {
                        if (isPartiallyParsed)
                        {
                            LogHelper.Log(request, LogLevel.Debug, "HTTP", "Unable to parse cookie: {0}", value);
                        }
                        else
                        {
                            LogHelper.Log(request, LogLevel.Debug, "HTTP", "Received empty cookie.");
                        }
                    }
                    else
                    {
                        if (isPartiallyParsed)
                        {
                            LogHelper.Log(request, LogLevel.Debug, "HTTP", "Unable to parse part of the cookie: {0}", value);
                        }

                        foreach (var item in cookies)
                        {
                            var cookie = item.Cookie;
                            var applicableToPorts = item.ApplicableToPorts;

                            try
                            {
                                LogHelper.Log(request, LogLevel.Debug, "HTTP", "Received cookie: {0}", cookie);

                                // Recorded before cookieContainer.Add, so the defaults below are
                                // applied after the container has been given the cookie, and only
                                // to cookies that arrived without a Domain or Path.
                                bool shouldUpdateCookieDomain = string.IsNullOrEmpty(cookie.Domain);
                                bool shouldUpdateCookiePath = string.IsNullOrEmpty(cookie.Path);

                                if (cookieContainer != null)
                                {
                                    // A null port list means any port. A cookie limited to ports
                                    // other than the response URI's is neither stored nor added to
                                    // Cookies.
                                    if ((applicableToPorts != null) && (Array.IndexOf(applicableToPorts, uri.Port) < 0))
                                    {
                                        LogHelper.Log(request, LogLevel.Debug, "HTTP", "Skipping cookie '{0}' (not for port {1}).", cookie.Name, uri.Port);
                                        continue;
                                    }

                                    cookieContainer.Add(uri, cookie);
                                }

                                if (shouldUpdateCookieDomain)
                                {
                                    // A missing Domain defaults to the domain of the response URI.
                                    cookie.Domain = UriUtils.GetDomain(uri);
                                }

                                if (shouldUpdateCookiePath)
                                {
                                    // A missing Path is derived from the response URI; the rule
                                    // depends on the header kind and the cookie version.
                                    cookie.Path = HttpCookie.GetPath(uri, isCookie2Header, cookie.Version);
                                }

                                responseCookies.Add(cookie);
                            }
                            catch (CookieException)
                            {
                                // A CookieException from the container or the setters drops only
                                // this cookie, and the loop goes on with the next one.
                                LogHelper.Log(request, LogLevel.Debug, "HTTP", "Unable to process cookie: {0}", value);
                            }
                        }
                    }
                }
            });

            m_headers = responseHeaders;
            m_cookies = responseCookies;
        }

        #region .NET Framework WebResponse/HttpWebResponse compatibility kit

        /// <summary>
        /// Gets the content length of the HTTP response.
        /// </summary>
        /// <returns>
        /// The number of bytes returned from the resource.
        /// </returns>
        public override long ContentLength
        {
            get
            {
                return m_response.ContentBytesLeft;
            }
        }

        /// <summary>
        /// Gets the content type of the HTTP response.
        /// </summary>
        /// <returns>
        /// A string that contains the content type of the HTTP response.
        /// </returns>
        public override string ContentType
        {
            get
            {
                return m_response.ContentType;
            }
        }

        /// <summary>
        /// Gets the protocol headers in the HTTP response.
        /// </summary>
        /// <returns>
        /// A <see cref="WebHeaderCollection"/> that contains the protocol headers in the HTTP response.
        /// </returns>
        public override WebHeaderCollection Headers
        {
            get
            {
                return m_headers;
            }
        }

        /// <summary>
        /// Gets the cookies that are sent with the response.
        /// </summary>
        /// <returns>
        /// A <see cref="CookieCollection"/> that contains cookies that are sent with the response.
        /// </returns>
        public CookieCollection Cookies
        {
            get
            {
                return m_cookies;
            }
        }

        /// <summary>
        /// Gets the TLS cipher that was agreed by client and server on for this HTTPS connection.
        /// </summary>
        /// <returns>
        /// An instance of <see cref="TlsCipher"/> that provides a detailed information about the TLS cipher that was flagged during connection negotiation.
        /// </returns>
        public TlsCipher Cipher
        {
            get
            {
                return m_negotiatedCipher;
            }
        }

        /// <summary>
        /// Gets the version of the HTTP protocol that is used in the response.
        /// </summary>
        /// <returns>
        /// A <see cref="Version"/> that specifies the version of the HTTP protocol that is used.
        /// </returns>
        public Version ProtocolVersion
        {
            get
            {
                return m_response.HttpVersion;
            }
        }

        /// <summary>
        /// Gets the URI of the Internet resource that is responding to the request.
        /// </summary>
        /// <returns>
        /// A <see cref="Uri"/> containing the URI of the Internet resource that is responding to the request.
        /// </returns>
        public override Uri ResponseUri
        {
            get
            {
                return m_uri;
            }
        }

        /// <summary>
        /// Gets the name of the HTTP server that sent the response.
        /// </summary>
        /// <returns>
        /// The name of the HTTP server that sent the response.
        /// </returns>
        public string Server
        {
            get
            {
                return m_response.HttpHeaders["Server"];
            }
        }

        /// <summary>
        /// Returns the data stream from the Internet resource.
        /// </summary>
        /// <returns>
        /// An instance of the <see cref="Stream"/> class for reading data from the Internet resource.
        /// </returns>
        public override Stream GetResponseStream()
        {
            try
            {
                return m_response.GetResponseSubStream();
            }
            catch (HttpException ex)
            {
                // HttpException is rethrown as WebException, so callers of this WebResponse only
                // have to handle WebException.
                throw HttpExceptionHelper.GetWebException(ex, this);
            }
        }

        /// <summary>
        /// Gets the status of the response.
        /// </summary>
        /// <returns>
        /// One of the <see cref="HttpStatusCode"/> values.
        /// </returns>
        public HttpStatusCode StatusCode
        {
            get
            {
                return m_response.StatusCode;
            }
        }

        /// <summary>
        /// Gets the status description that is returned with the response.
        /// </summary>
        /// <returns>
        /// A string that contains the status description of the response.
        /// </returns>
        public string StatusDescription
        {
            get
            {
                return m_response.StatusDescription;
            }
        }

        /// <summary>
        /// Gets the character set of the response.
        /// </summary>
        /// <returns>
        /// A string that contains the character set of the response.
        /// </returns>
        public string CharacterSet
        {
            get
            {
                // Cached after the first successful lookup. No Content-Type header gives
                // string.Empty. A Content-Type without a charset parameter leaves m_charset null,
                // so null is returned and the header is scanned again on the next call.
                if (m_charset == null)
                {
                    string contentType = Headers["Content-Type"];
                    if (contentType != null)
                    {
                        var contentTypeParts = contentType.Split(';');
                        foreach (string contentTypePart in contentTypeParts)
                        {
                            // Matches any part that contains "charset" and takes the trimmed text
                            // after the first '=': "text/html; charset=utf-8" gives "utf-8".
                            if (contentTypePart.IndexOf("charset", 0, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                string[] parameterParts = contentTypePart.Split('=');
                                if (parameterParts.Length > 1)
                                {
                                    m_charset = parameterParts[1].Trim();
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        m_charset = string.Empty;
                    }
                }

                return m_charset;
            }
        }

        /// <summary>
        /// Gets the content encoding of the response.
        /// </summary>
        /// <returns>
        /// A string that contains the content encoding of the response.
        /// </returns>
        public string ContentEncoding
        {
            get
            {
                return Headers["Content-Encoding"];
            }
        }

        /// <summary>
        /// Gets the HTTP method of the request this response belongs to.
        /// </summary>
        public string Method
        {
            get { return m_method; }
            private set { m_method = value; }
        }

        /// <summary>
        /// Gets the time that the content was last modified.
        /// </summary>
        public DateTime LastModified
        {
            get
            {
                // Cached once resolved. A missing or empty header yields the construction time
                // held in m_now, so repeated reads agree. An unparsable value throws
                // ProtocolViolationException and is not cached, so every read throws again.
                if (m_lastModified == null)
                {
                    string headerValue = Headers["Last-Modified"];

                    // if there is no Last-Modified, do not specify anything, just return "now".
                    if (string.IsNullOrEmpty(headerValue))
                    {
                        m_lastModified = m_now;

                        return m_now;
                    }
                    DateTime tm;
                    if (HttpUtils.TryParseDate(headerValue, out tm))
                    {
                        // TryParseDate returns UTC; this property reports local time.
                        m_lastModified = tm.ToLocalTime();
                    }
                    else
                    {
                        throw new ProtocolViolationException(TextUtils.Format("The value of the Last-Modified header is invalid ({0}).", headerValue));
                    }
                }

                return m_lastModified.Value;
            }
        }

        /// <summary>
        /// Closes the response stream.
        /// </summary>
        public override void Close()
        {
            CloseInternal();
        }

        #endregion

        internal void CloseInternal()
        {
            // Closes the underlying reply stream. Per the class remarks, the connection cannot be
            // reused without this.
            m_response.Close();
        }

        private readonly HttpResponseStream m_response;
        private readonly Uri m_uri;
        private readonly WebHeaderCollection m_headers;
        private readonly CookieCollection m_cookies;
        private readonly TlsCipher m_negotiatedCipher;
        private readonly DateTime m_now;
        private DateTime? m_lastModified;
        private string m_charset;
        private string m_method;
    }
}
