using Rebex.Internal;

namespace Rebex.Net.Internal
{
	internal static class LogHelper
	{
		/// <summary>
		/// Logs a message in the context of the request.
		/// </summary>
		public static void Log(HttpRequestBase request, LogLevel level, string area, string format, params object[] args)
		{
			ContextLogger.Log(request.LogContext, level, area, format, args);
		}
	}
}
