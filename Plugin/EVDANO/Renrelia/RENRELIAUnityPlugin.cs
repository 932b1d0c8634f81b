/*
 * Process-wide static settings, none of them checked. Until set, each holds its type's default:
 * null, 0, false or the first enum member.
 */
namespace EVDANO.Renrelia {
	// The settings RENRELIAUnityPluginController gives the plug-in at start.
	public static class RENRELIAUnityPlugin {
		/// <summary>
		/// Callers compile this const into their own code.
		/// </summary>
		public const string Version = "1.0.0";

		public static string ObjectName { get; set; }
		public static int GameNo { get; set; }
		public static string GameId { get; set; }
		public static string GameVersion { get; set; }
		public static RENRELIALaunchingZoneType LaunchingZone { get; set; }
		public static LogLevelType LogLevel { get; set; }
		public static bool UseUiForVersionCheck { get; set; }
		public static bool UseUiForWelcomeMessage { get; set; }
		public static bool UseUiForMaintenance { get; set; }
	}
}
