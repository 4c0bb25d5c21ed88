/*
 * Declares an exception type with no members of its own, forwarding each of its four constructors
 * to the matching Exception constructor.
 */
using System;
using System.Net.Sockets;
using Microsoft.Win32;

namespace drabedex
{
    class HttpLibException : Exception
    {
        public HttpLibException()
        {
        }

        public HttpLibException(String message)
            : base(message)
        {
        }

        public HttpLibException(String message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Lets the base class rebuild this exception's state from serialized data during
        /// deserialization.
        /// </summary>
        protected HttpLibException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
