using System;
using System.Net;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// An error of the HTTP engine, with the WebExceptionStatus it stands for.
	/// </summary>
	internal class HttpException : Exception
	{
		public HttpException(string message, WebExceptionStatus status)
			: this(message, status, null)
		{
		}

		public HttpException(string message, WebExceptionStatus status, Exception innerException)
			: base(message, innerException)
		{
			Status = status;
		}

		public WebExceptionStatus Status { get; }
	}

	internal static class HttpExceptionHelper
	{
		/// <summary>
		/// The WebException that the error stands for, with the response when there is one.
		/// </summary>
		public static WebException GetWebException(HttpException ex, HttpResponse response)
		{
			return new WebException(ex.Message, ex.InnerException ?? ex, ex.Status, response);
		}
	}
}
