/*
 * Unity component that, on Awake, publishes itself as the static Instance and survives scene
 * loads. It copies its inspector settings into the static RENRELIAUnityPlugin configuration and
 * then attaches RENRELIACallbackManager to the same GameObject. SetRENRELIAController can later
 * replace the stored version strings.
 */
using UnityEngine;
using EVDANO.Renrelia;

public class RENRELIAUnityPluginController : MonoBehaviour { 
	public RENRELIALaunchingZoneType launchingZone;
	public bool useUiForWelcomeMessage;

	public int gameNo = 0;
	public string gameId = "YOUR_GAME_ID";
	
	public string gameVersion = "1.0.0";
	public string gameVersionIOS = "1.0.0";
	public string gameVersionAOS = "1.0.1.KG";
	
	public LogLevelType logLevel = LogLevelType.INFO;
	public bool useUiForVersionCheck = true;
	public bool useUiForMaintenance = true;
	
	public static RENRELIAUnityPluginController Instance { get; private set; }
	
	/// <summary>
	/// Both helpers go through Instance, so they only work after a controller's Awake has run.
	/// </summary>
	public static void AddComponent<T>() where T : Component {
		Instance.gameObject.AddComponent<T>();
	}
	
	public static T GetComponent<T>() where T : Component {
		return Instance.gameObject.GetComponent<T>();
	}
	
	void Awake() {
		Instance = this;
		
		DontDestroyOnLoad(gameObject);
		
		RENRELIAUnityPlugin.ObjectName = name;
		
		RENRELIAUnityPlugin.GameNo = gameNo;
		RENRELIAUnityPlugin.GameId = gameId;
		// Only the Android version string is passed; gameVersion and gameVersionIOS are not sent.
		RENRELIAUnityPlugin.GameVersion = gameVersionAOS;
		
		RENRELIAUnityPlugin.LaunchingZone = launchingZone;
		// This second assignment replaces the inspector value, so KAKAOGAME is the zone the plugin
		// ends up with.
		RENRELIAUnityPlugin.LaunchingZone = RENRELIALaunchingZoneType.KAKAOGAME;
		RENRELIAUnityPlugin.LogLevel = logLevel;
		RENRELIAUnityPlugin.UseUiForVersionCheck = useUiForVersionCheck;
		RENRELIAUnityPlugin.UseUiForWelcomeMessage = useUiForWelcomeMessage;
		RENRELIAUnityPlugin.UseUiForMaintenance = useUiForMaintenance;

		gameObject.AddComponent<RENRELIACallbackManager>();
	}

	void Update()
	{
	}

	public void SetRENRELIAController(string _iosVer, string _aosVer)
	{
		gameVersionIOS 		= _iosVer;
		gameVersionAOS 		= _aosVer;
		RENRELIAUnityPlugin.GameVersion = gameVersionAOS;
	}
}
