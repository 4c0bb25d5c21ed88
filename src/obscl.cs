/*
 * Wraps a caught exception as obscl, keeping it as the inner exception.
 */
using System;
namespace drabedex
{
	class obscl: Exception
	{
        /// <summary>
        /// Reuses e's message, so e must not be null.
        /// </summary>
        public obscl(Exception e)
            : this(e.Message, e)
        {
        }
        public obscl(String str, Exception e)
            : base(str, e)
        {
        }
	}
}
