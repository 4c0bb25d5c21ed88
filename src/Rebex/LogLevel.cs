namespace Rebex
{
	/// <summary>
	/// Levels of log messages, from the most detailed; a log writer receives the messages at its
	/// own level and above.
	/// </summary>
	public enum LogLevel
	{
		Verbose,
		Debug,
		Info,
		Error,
		Off,
	}
}
