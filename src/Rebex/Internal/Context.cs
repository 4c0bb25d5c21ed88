using System;

namespace Rebex.Internal
{
	/// <summary>
	/// The logging context of an object: its type and id, and where the current log writer is read.
	/// </summary>
	internal sealed class Context
	{
		private readonly Func<ILogWriter> logWriter;

		public Context(Func<ILogWriter> logWriter, Type objectType, int objectId)
		{
			this.logWriter = logWriter;
			ObjectType = objectType;
			ObjectId = objectId;
		}

		public Type ObjectType { get; }

		public int ObjectId { get; }

		public ILogWriter LogWriter
		{
			get
			{
				return logWriter();
			}
		}

		/// <summary>
		/// A context of another object that logs to the same writer.
		/// </summary>
		public Context CreateContext(Type objectType, int objectId)
		{
			return new Context(logWriter, objectType, objectId);
		}
	}

	internal static class ContextLogger
	{
		/// <summary>
		/// Writes the message to the context's current log writer when its level lets it; with no
		/// writer nothing is done.
		/// </summary>
		public static void Log(Context context, LogLevel level, string area, string format, params object[] args)
		{
			var writer = context.LogWriter;
			if (writer == null || level < writer.Level)
				return;

			writer.Write(level, context.ObjectType, context.ObjectId, area, args.Length == 0 ? format : TextUtils.Format(format, args));
		}
	}
}
