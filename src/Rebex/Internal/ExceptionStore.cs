/*
 * Builds an ArgumentOutOfRangeException from the parameter name, actual value and message, and
 * returns it without throwing.
 */
using System;

namespace Rebex.Internal
{
	internal static class ExceptionStore
	{
		public static ArgumentOutOfRangeException Initialize(string paramName, object actualValue, string message)
		{
			return new ArgumentOutOfRangeException(paramName, actualValue, message);
		}
	}
}
