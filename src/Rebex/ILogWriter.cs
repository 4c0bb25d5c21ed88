using System;

namespace Rebex
{
	/// <summary>
	/// Receives the log messages of the objects it is given to.
	/// </summary>
	public interface ILogWriter
	{
		/// <summary>
		/// The least level of the messages this writer receives.
		/// </summary>
		LogLevel Level { get; }

		/// <summary>
		/// Writes one message of the object of the given type and id; area is e.g. "HTTP" or "TLS".
		/// </summary>
		void Write(LogLevel level, Type objectType, int objectId, string area, string message);
	}
}
