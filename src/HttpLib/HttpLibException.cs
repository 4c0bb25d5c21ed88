/*
 * Exception raised within the library: internal code builds it from a message, and it carries the
 * serialization constructor that serializable exceptions need.
 */
using System;

namespace HttpLib
{

    [Serializable()]
    internal class HttpLibException : System.Exception
    {
        protected HttpLibException()
            : base()
        {

        }

        internal HttpLibException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// Used when a serialized instance is read back, restoring the base exception's state.
        /// </summary>
        protected HttpLibException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
    }
}
