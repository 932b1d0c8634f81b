/*
 * Filters plug-in log messages against one process-wide level and prefixes each with ComponentName
 * in brackets. Errors pass whatever the level.
 */
namespace EVDANO.Renrelia {
	/// <summary>
	/// The RENRELIALog comparisons use this declaration order (DEBUG 0 up to ERROR 3), so
	/// reordering changes what gets filtered.
	/// </summary>
	public enum LogLevelType {
		DEBUG,
		INFO,
		WARN,
		ERROR
	}

	// Writes the plug-in's logs through UnityEngine.Debug, leaving out those below LogLevel.
	public static class RENRELIALog {
		public static string ComponentName { get; set; }
		public static LogLevelType LogLevel { get; set; }

		public static void Debug(string message) {
			if (LogLevel <= LogLevelType.DEBUG) UnityEngine.Debug.Log(Format(message));
		}

		public static void Info(string message) {
			if (LogLevel <= LogLevelType.INFO) UnityEngine.Debug.Log(Format(message));
		}

		public static void Warn(string message) {
			if (LogLevel <= LogLevelType.WARN) UnityEngine.Debug.LogWarning(Format(message));
		}

		public static void Error(string message) {
			UnityEngine.Debug.LogError(Format(message));
		}

		private static string Format(string message) {
			// A null ComponentName prints as empty brackets, for example "[] started".
			return string.Format("[{0}] {1}", ComponentName, message);
		}
	}
}
