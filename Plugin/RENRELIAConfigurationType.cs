/// <summary>
/// Two setting enums: a four-step log level and the launching zones.
/// </summary>
public enum RENRELIALogLevelType {
	NONE,
	LOW,
	MIDDLE,
	HIGH
}

public enum RENRELIALaunchingZoneType {
	ALPHA_KR,
	ALPHA_JP,
	ALPHA_US,
	KAKAOGAME,
	REAL_KR,
	REAL_JP,
	REAL_US
}
