/*
 * Exposes SDK configuration values to C# as static properties and methods, each of which forwards
 * to a private helper that opens an EVDANO.Renrelia.RENRELIAAndroidManager for the name
 * "RenreliaUnityConfiguration", invokes a static method of the same name on it, and disposes it.
 * String results pass through EVDANO.Renrelia.Util.GetSystemString before callers see them, while
 * long and bool results are returned as they come. The launching zone and the log level are
 * translated in both directions between enum members and fixed string constants. No other value is
 * translated. Nothing is cached on the C# side, so every read makes a fresh call and every write
 * is passed straight through. A set of instance methods marked Obsolete, reached through
 * GetInstance, repeat the same calls for older callers.
 */
using System;
using System.Collections.Generic;

public class RENRELIAConfiguration {
	/// <summary>
	/// Strings sent for each log level. LogLevel and GetLogLevel compare against these with exact,
	/// case-sensitive equality, so a value that differs only in case reads back as NONE.
	/// </summary>
	private const string LOG_LEVEL_NONE = "NONE";
	private const string LOG_LEVEL_LOW = "LOW";
	private const string LOG_LEVEL_MIDDLE = "MIDDLE";
	private const string LOG_LEVEL_HIGH = "HIGH";

	private const string LAUNCHINGZONE_PLATFORMQA_KR = "PLATFORMQA-KR";
	/// <summary>
	/// Strings sent for each launching zone. LaunchingZone maps each of these to one enum member
	/// and back.
	/// </summary>
	private const string LAUNCHINGZONE_ALPHA_KR = "ALPHA-KR";
	private const string LAUNCHINGZONE_ALPHA_JP = "ALPHA-JP";
	private const string LAUNCHINGZONE_ALPHA_US = "ALPHA-US";
	private const string LAUNCHINGZONE_KAKAOGAME = "KAKAOGAME";
	private const string LAUNCHINGZONE_REAL_KR = "REAL-KR";
	private const string LAUNCHINGZONE_REAL_JP = "REAL-JP";
	private const string LAUNCHINGZONE_REAL_US = "REAL-US";

	/// <summary>
	/// Holds the object handed out by GetInstance. The class keeps no other per-object state, so
	/// this instance only serves as a receiver for the Obsolete instance methods below.
	/// </summary>
	private static RENRELIAConfiguration instance;

	/// <summary>
	/// Public, so callers can also create their own objects. Any such object behaves like the
	/// shared one, because every instance method forwards to a static helper.
	/// </summary>
	public RENRELIAConfiguration() {}

	[Obsolete("GetInstance() is deprecated, please use static function and property instead.")]
	public static RENRELIAConfiguration GetInstance() {
		// Lazy creation: the first call builds the object, and later calls return that same
		// reference.
		if (instance == null){
			instance = new RENRELIAConfiguration();
		}
		return instance;
	}

	public static string LaunchingAddress {
		get {
			// Each read makes a new bridge call, and the raw string goes through
			// Util.GetSystemString before it is returned.
			return EVDANO.Renrelia.Util.GetSystemString(renreliaGetAddressLaunching());
		}
		set {
			// The value is forwarded unchanged. No format or null check happens on this side.
			renreliaSetAddressLaunching(value);
		}
	}

	public static string MarketCode {
		get {
			return EVDANO.Renrelia.Util.GetSystemString(renreliaGetMarketCode());
		}
		set {
			renreliaSetMarketCode(value);
		}
	}

	public static RENRELIALaunchingZoneType LaunchingZone {
		get {
			// The match is exact and case-sensitive. For example, a stored "REAL-JP" hits the
			// REAL_JP case, but "real-jp" does not.
			string launchingZone = EVDANO.Renrelia.Util.GetSystemString(renreliaGetLaunchingZone());
			switch (launchingZone) {
			case LAUNCHINGZONE_ALPHA_KR:
				return RENRELIALaunchingZoneType.ALPHA_KR;
			case LAUNCHINGZONE_ALPHA_JP:
				return RENRELIALaunchingZoneType.ALPHA_JP;
			case LAUNCHINGZONE_ALPHA_US:
				return RENRELIALaunchingZoneType.ALPHA_US;
			case LAUNCHINGZONE_KAKAOGAME:
				return RENRELIALaunchingZoneType.KAKAOGAME;
			case LAUNCHINGZONE_REAL_KR:
				return RENRELIALaunchingZoneType.REAL_KR;
			case LAUNCHINGZONE_REAL_JP:
				return RENRELIALaunchingZoneType.REAL_JP;
			case LAUNCHINGZONE_REAL_US:
				return RENRELIALaunchingZoneType.REAL_US;
			// Any string not listed above, including null, an empty string or a different
			// spelling, reads back as ALPHA_KR. This getter therefore cannot tell an unknown zone
			// from a genuine ALPHA_KR setting.
			default:
				return RENRELIALaunchingZoneType.ALPHA_KR;
			}
		}
		set {
			string launchingZone = null;
			// Each enum member maps to its own constant. The default catches only values that none
			// of the seven cases match, such as an integer cast to the enum, and sends "ALPHA-KR"
			// for them.
			switch (value) {
			case RENRELIALaunchingZoneType.ALPHA_KR:
				launchingZone = LAUNCHINGZONE_ALPHA_KR;
				break;
			case RENRELIALaunchingZoneType.ALPHA_JP:
				launchingZone = LAUNCHINGZONE_ALPHA_JP;
				break;
			case RENRELIALaunchingZoneType.ALPHA_US:
				launchingZone = LAUNCHINGZONE_ALPHA_US;
				break;
			case RENRELIALaunchingZoneType.KAKAOGAME:
				launchingZone = LAUNCHINGZONE_KAKAOGAME;
				break;
			case RENRELIALaunchingZoneType.REAL_KR:
				launchingZone = LAUNCHINGZONE_REAL_KR;
				break;
			case RENRELIALaunchingZoneType.REAL_JP:
				launchingZone = LAUNCHINGZONE_REAL_JP;
				break;
			case RENRELIALaunchingZoneType.REAL_US:
				launchingZone = LAUNCHINGZONE_REAL_US;
				break;
			default:
				launchingZone = LAUNCHINGZONE_ALPHA_KR;
				break;
			}
			// Exactly one bridge call is made, after the string has been chosen, so launchingZone
			// is never null at this point.
			renreliaSetLaunchingZone(launchingZone);
		}
	}

	public static RENRELIALogLevelType LogLevel {
		get {
			// The checks run from HIGH down to LOW. For example, "MIDDLE" fails the HIGH test,
			// matches the second test and returns MIDDLE.
			string type = EVDANO.Renrelia.Util.GetSystemString(renreliaGetDebugLevel());
			if (type == LOG_LEVEL_HIGH) {
				return RENRELIALogLevelType.HIGH;
			}
			else if (type == LOG_LEVEL_MIDDLE) {
				return RENRELIALogLevelType.MIDDLE;
			}
			else if (type == LOG_LEVEL_LOW) {
				return RENRELIALogLevelType.LOW;
			}
			// Anything else reaches this line, including "NONE", null, an empty string or a
			// lower-case spelling.
			return RENRELIALogLevelType.NONE; // LOG_LEVEL_NONE
		}
		set {
			string inputType = null;
			// Only LOW, MIDDLE and HIGH get their own strings. NONE and any unmatched value are
			// written as "NONE", so a later read returns NONE for them.
			switch (value) {
			case RENRELIALogLevelType.LOW:
				inputType = LOG_LEVEL_LOW;
				break;
			case RENRELIALogLevelType.MIDDLE:
				inputType = LOG_LEVEL_MIDDLE;
				break;
			case RENRELIALogLevelType.HIGH:
				inputType = LOG_LEVEL_HIGH;
				break;
			default:
				inputType = LOG_LEVEL_NONE;
				break;
			}
			renreliaSetDebugLevel(inputType);
		}
	}

	public static long TimeoutTCP {
		get {
			// Passed through as a long, with no range check or unit conversion on this side.
			return renreliaGetTimeoutTcp();
		}
		set {
			// Zero or negative values are forwarded as given. Whatever checking exists happens on
			// the far side of the bridge.
			renreliaSetTimeoutTcp(value);
		}
	}

	public static long TimeoutHTTP {
		get {
			return renreliaGetTimeoutHttp();
		}
		set {
			renreliaSetTimeoutHttp(value);
		}
	}

	public static bool UsePush {
		get {
			// Bool reads return the bridge result directly, without the string conversion used for
			// the string-valued properties.
			return renreliaIsUsePush();
		}
		set {
			renreliaSetUsePush(value);
		}
	}

	public static bool UseUiForVersionCheck {
		get {
			// Reads and writes the flag through its paired bridge getter and setter. The same
			// applies to the other UI flags below.
			return renreliaIsShowUiVersionCheck();
		}
		set {
			renreliaSetShowUiVersionCheck(value);
		}
	}
	
	public static bool UseUiForMaintenance {
		get {
			return renreliaIsShowUiMaintenance();
		}
		set {
			renreliaSetShowUiMaintenance(value);
		}
	}
	
	public static bool UseUiForWelcomeMessage {
		get {
			return renreliaIsShowUiWelcomeMessage();
		}
		set {
			// The bridge setter here is renreliaSetUiWelcomeMessage, not a SetShowUi name, so any
			// rename must keep both helper names aligned with the bridge methods they call.
			renreliaSetUiWelcomeMessage(value);
		}
	}

	public static string GetConfigurationInfo(string key) {
		// Generic key lookup. The key is passed unchanged, and the result goes through
		// Util.GetSystemString just like the named string properties.
		return EVDANO.Renrelia.Util.GetSystemString(renreliaGetConfigurationItem(key));
	}
	
	public static void SetConfigurationInfo(string key, string val) {
		// Stores a value under any key. The Obsolete notes on the enforced-device-login methods
		// point callers to this path with the key "RENRELIA_ENFORCED_DEVICE_LOGIN".
		renreliaSetConfigurationItem(key, val);
	}

	public static bool UseWebviewHardwareAcceleration {
		get {
			// Same bridge read as the Obsolete isWebviewHardwareAccelerate, exposed here as a
			// static property.
			return renreliaIsWebviewHardwareAccelerate();
		}
		set {
			renreliaSetWebviewHardwareAccelerate(value);
		}
	}

	private static bool renreliaIsEnforcedDeviceLogin()
	{
		// Every private helper below follows this pattern: create a manager, call the static
		// method with the helper's own name, and let the using block dispose the manager even if
		// the call throws. A new manager is made for each call, so the helpers share no state and
		// need no call order.
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// The generic argument must match the type the called method returns, here bool. Long
			// and string helpers change only this type argument.
			return renreliaCls.CallStatic<bool>("renreliaIsEnforcedDeviceLogin");
		}
	}
	
	private static bool renreliaIsRealLaunchingZone()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<bool>("renreliaIsRealLaunchingZone");
		}
	}
	
	private static long renreliaGetHeartBeatTimeInterval()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Read only by the Obsolete GetHeartBeatTimeInterval.
			return renreliaCls.CallStatic<long>("renreliaGetHeartBeatTimeInterval");
		}
	}
	
	private static string renreliaGetConfigurationItem(string key)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// The key is the only forwarded argument. The raw result is returned as is; the public
			// callers apply Util.GetSystemString.
			return renreliaCls.CallStatic<string>("renreliaGetConfigurationItem", key);
		}
	}
	
	private static string renreliaGetLaunchingZone()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// The raw zone string returned here is mapped to an enum by LaunchingZone, but
			// returned as-is by GetLaunchingZone.
			return renreliaCls.CallStatic<string>("renreliaGetLaunchingZone");
		}
	}
	
	private static string renreliaGetAddressLaunching()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<string>("renreliaGetAddressLaunching");
		}
	}
	
	private static long renreliaGetLncRefreshTimeInterval()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Read only by the Obsolete GetLncRefreshTimeInterval.
			return renreliaCls.CallStatic<long>("renreliaGetLncRefreshTimeInterval");
		}
	}
	
	private static string renreliaGetDebugLevel()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Feeds both the mapped LogLevel getter and the raw GetDebugLevel.
			return renreliaCls.CallStatic<string>("renreliaGetDebugLevel");
		}
	}
	
	private static string renreliaGetLocale()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Read only by the Obsolete GetLocale.
			return renreliaCls.CallStatic<string>("renreliaGetLocale");
		}
	}
	
	private static string renreliaGetMarketCode()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<string>("renreliaGetMarketCode");
		}
	}
	
	private static long renreliaGetTimeoutTcp()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<long>("renreliaGetTimeoutTcp");
		}
	}
	
	private static long renreliaGetTimeoutHttp()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<long>("renreliaGetTimeoutHttp");
		}
	}
	
	private static bool renreliaIsShowUiWelcomeMessage()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<bool>("renreliaIsShowUiWelcomeMessage");
		}
	}
	
	private static bool renreliaIsShowUiVersionCheck()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<bool>("renreliaIsShowUiVersionCheck");
		}
	}
	
	private static bool renreliaIsShowUiMaintenance()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<bool>("renreliaIsShowUiMaintenance");
		}
	}
	
	private static bool renreliaIsUsePush()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<bool>("renreliaIsUsePush");
		}
	}
	
	private static bool renreliaIsResendFailedData()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Read only by the Obsolete IsResendFailedData.
			return renreliaCls.CallStatic<bool>("renreliaIsResendFailedData");
		}
	}
	
	private static void renreliaSetEnforcedDeviceLogin(bool enforcedDeviceLogin)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Setter helpers use the non-generic CallStatic, because no result is read back.
			renreliaCls.CallStatic("renreliaSetEnforcedDeviceLogin", enforcedDeviceLogin);
		}
	}
	
	private static void renreliaSetHeartBeatTimeInterval(long time)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetHeartBeatTimeInterval", time);
		}
	}
	
	private static void renreliaSetConfigurationItem(string key, string val)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// The key and the value are passed in that order, so swapping the arguments would
			// store under the wrong key.
			renreliaCls.CallStatic("renreliaSetConfigurationItem", key, val);
		}
	}
	
	private static void renreliaSetLaunchingZone(string launchingZone)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Receives one of the zone constants from the LaunchingZone setter, or any raw string
			// from the Obsolete SetLaunchingZone.
			renreliaCls.CallStatic("renreliaSetLaunchingZone", launchingZone);
		}
	}
	
	private static void renreliaSetAddressLaunching(string addressLaunching)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetAddressLaunching", addressLaunching);
		}
	}
	
	private static void renreliaSetLncRefreshTimeInterval(long lncRefreshTimeInterval)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetLncRefreshTimeInterval", lncRefreshTimeInterval);
		}
	}
	
	private static void renreliaSetDebugLevel(string debugLevel)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Receives a level constant from LogLevel or SetLogLevel, or an arbitrary string from
			// SetDebugLevel.
			renreliaCls.CallStatic("renreliaSetDebugLevel", debugLevel);
		}
	}
	
	private static void renreliaSetLocale(string locale)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Reached only from the Obsolete SetLocale.
			renreliaCls.CallStatic("renreliaSetLocale", locale);
		}
	}
	
	private static void renreliaSetMarketCode(string marketCode)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetMarketCode", marketCode);
		}
	}
	
	private static void renreliaSetStoreId(string storeId)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetStoreId", storeId);
		}
	}
	
	private static void renreliaSetTimeoutTcp(long timeout)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Shared by the TimeoutTCP setter and SetTimeoutTCP. Both forward the long unchanged.
			renreliaCls.CallStatic("renreliaSetTimeoutTcp", timeout);
		}
	}
	
	private static void renreliaSetTimeoutHttp(long timeout)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetTimeoutHttp", timeout);
		}
	}
	
	private static void renreliaSetUiWelcomeMessage(bool isShowUiWelcomeMessage)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetUiWelcomeMessage", isShowUiWelcomeMessage);
		}
	}
	
	private static void renreliaSetShowUiVersionCheck(bool isShowUiVersionCheck)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetShowUiVersionCheck", isShowUiVersionCheck);
		}
	}
	
	private static void renreliaSetShowUiMaintenance(bool isShowUiMaintenance)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetShowUiMaintenance", isShowUiMaintenance);
		}
	}
	
	private static void renreliaSetUsePush(bool isUsePush)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			// Shared by the UsePush setter and SetUsePush.
			renreliaCls.CallStatic("renreliaSetUsePush", isUsePush);
		}
	}
	
	private static void renreliaSetResendFailedData(bool isResendFailedData)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetResendFailedData", isResendFailedData);
		}
	}
	
	/// <summary>
	///  기기의 Webview의 하드웨어 가속을 사용할지 확인합니다.
	/// </summary>
	/// <returns>하드웨어 가속 설정 정보</returns>
	private static bool renreliaIsWebviewHardwareAccelerate()
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			return renreliaCls.CallStatic<bool>("renreliaIsWebviewHardwareAccelerate");
		}
	}
	
	/// <summary>
	/// 기기의 Webview의 하드웨어 가속을 사용하도록 설정합니다.
	/// </summary>
	/// <param name="webviewHardwareAccelerate">하드웨어 가속 설정 정보</param>
	/// @deprecated 6.2.16 부터 Deprecated 되었으며 RENRELIAProtocol 로 하드웨어 가속을 활성/비활성 설정 할 수 있습니다. / 6.2.16 has been deprecated and RENRELIAProtocol can support hardware acceleration to enable/disable.
	private static void renreliaSetWebviewHardwareAccelerate(bool webviewHardwareAccelerate)
	{
		using (var renreliaCls = new EVDANO.Renrelia.RENRELIAAndroidManager("RenreliaUnityConfiguration")) { // RENRELIA 層
			renreliaCls.CallStatic("renreliaSetWebviewHardwareAccelerate", webviewHardwareAccelerate);
		}
	}

	// ------------------------
	// RENRELIAConfiguration.GetInstance 는 더 이상 필요 없습니다.
	// 아래에 작성된 모든 함수는 Deprecated 되었으며 이전 버전과의 호환을 위하여 제공되는 기능입니다.
	// ------------------------

	[Obsolete("GetConfigurationItem() is deprecated, please use GetConfigurationInfo instead.")]
	public string GetConfigurationItem(string key) {
		// Same path as GetConfigurationInfo. Kept as an instance method for older callers.
		return EVDANO.Renrelia.Util.GetSystemString(renreliaGetConfigurationItem(key));
	}

	[Obsolete("SetConfigurationItem() is deprecated, please use SetConfigurationInfo instead.")]
	public void SetConfigurationItem(string key, string val) {
		renreliaSetConfigurationItem(key, val);
	}

	[Obsolete("GetLocale() is deprecated.")]
	public string GetLocale() {
		// Locale has no static property, so this and SetLocale are the only ways to reach it.
		return EVDANO.Renrelia.Util.GetSystemString(renreliaGetLocale());
	}

	[Obsolete("SetLocale() is deprecated.")]
	public void SetLocale(string locale) {
		renreliaSetLocale(locale);
	}

	[Obsolete("GetMarketCode() is deprecated, please use MarketCode property instead.")]
	public string GetMarketCode() {
		// Same result as reading MarketCode.
		return EVDANO.Renrelia.Util.GetSystemString(renreliaGetMarketCode());
	}

	[Obsolete("SetMarketCode() is deprecated, please use MarketCode property instead.")]
	public void SetMarketCode(string marketCode) {
		renreliaSetMarketCode(marketCode);
	}

	[Obsolete("GetAddressLaunching() is deprecated, please use LaunchingAddress property instead.")]
	public string GetAddressLaunching() {
		return EVDANO.Renrelia.Util.GetSystemString(renreliaGetAddressLaunching());
	}

	[Obsolete("SetAddressLaunching() is deprecated, please use LaunchingAddress property instead.")]
	public void SetAddressLaunching(string addressLaunching) {
		renreliaSetAddressLaunching(addressLaunching);
	}

	[Obsolete("GetHeartBeatTimeInterval() is deprecated.")]
	public long GetHeartBeatTimeInterval() {
		// The interval is returned as the bridge gives it, with no conversion.
		return renreliaGetHeartBeatTimeInterval();
	}

	[Obsolete("SetHeartBeatTimeInterval() is deprecated.")]
	public void SetHeartBeatTimeInterval(long time) {
		renreliaSetHeartBeatTimeInterval(time);
	}

	[Obsolete("GetLncRefreshTimeInterval() is deprecated.")]
	public long GetLncRefreshTimeInterval() {
		return renreliaGetLncRefreshTimeInterval();
	}

	[Obsolete("SetLncRefreshTimeInterval() is deprecated.")]
	public void SetLncRefreshTimeInterval(long lncRefreshTimeInterval) {
		renreliaSetLncRefreshTimeInterval(lncRefreshTimeInterval);
	}

	[Obsolete("IsEnforcedDeviceLogin() is deprecated, please use GetConfigurationInfo(\"RENRELIA_ENFORCED_DEVICE_LOGIN\") instead.")]
	public bool IsEnforcedDeviceLogin() {
		// Goes through its own bridge method rather than through the configuration-item key named
		// in the Obsolete message.
		return renreliaIsEnforcedDeviceLogin();
	}

	[Obsolete("SetEnforcedDeviceLogin() is deprecated, please use SetConfigurationInfo(\"RENRELIA_ENFORCED_DEVICE_LOGIN\", value) instead.")]
	public void SetEnforcedDeviceLogin(bool enforcedDeviceLogin) {
		renreliaSetEnforcedDeviceLogin(enforcedDeviceLogin);
	}

	[Obsolete("IsRealLaunchingZone() is deprecated.")]
	public bool IsRealLaunchingZone() {
		// Asks the bridge directly instead of deriving the answer from the LaunchingZone mapping
		// above.
		return renreliaIsRealLaunchingZone();
	}

	[Obsolete("GetLaunchingZone() is deprecated, please use LaunchingZone property instead.")]
	public string GetLaunchingZone() {
		// Returns the raw zone string without enum mapping, so an unlisted value comes back as
		// stored rather than as ALPHA_KR.
		return EVDANO.Renrelia.Util.GetSystemString(renreliaGetLaunchingZone());
	}

	[Obsolete("SetLaunchingZone() is deprecated, please use LaunchingZone property instead.")]
	public void SetLaunchingZone(string launchingZone) {
		// Writes the string unchanged, so unlike the LaunchingZone setter it can store a value
		// that no constant matches. The LaunchingZone getter would then report ALPHA_KR.
		renreliaSetLaunchingZone(launchingZone);
	}

	[Obsolete("GetLogLevel() is deprecated, please use LogLevel property instead.")]
	public RENRELIALogLevelType GetLogLevel() {
		// Repeats the LogLevel getter's mapping, so both copies must be changed together to stay
		// consistent.
		string type = EVDANO.Renrelia.Util.GetSystemString(renreliaGetDebugLevel());
		if (type == LOG_LEVEL_HIGH) {
			return RENRELIALogLevelType.HIGH;
		}
		else if (type == LOG_LEVEL_MIDDLE) {
			return RENRELIALogLevelType.MIDDLE;
		}
		else if (type == LOG_LEVEL_LOW) {
			return RENRELIALogLevelType.LOW;
		}
		return RENRELIALogLevelType.NONE; // LOG_LEVEL_NONE
	}

	[Obsolete("SetLogLevel() is deprecated, please use LogLevel property instead.")]
	public void SetLogLevel(RENRELIALogLevelType type) {
		string inputType = null;
		// Repeats the LogLevel setter's mapping. NONE and any unmatched value are written as
		// "NONE".
		switch (type) {
		case RENRELIALogLevelType.LOW:
			inputType = LOG_LEVEL_LOW;
			break;
		case RENRELIALogLevelType.MIDDLE:
			inputType = LOG_LEVEL_MIDDLE;
			break;
		case RENRELIALogLevelType.HIGH:
			inputType = LOG_LEVEL_HIGH;
			break;
		default:
			inputType = LOG_LEVEL_NONE;
			break;
		}
		renreliaSetDebugLevel(inputType);
	}

	[Obsolete("GetDebugLevel() is deprecated, please use LogLevel property instead.")]
	public string GetDebugLevel() {
		// Returns the raw string with no mapping, so the result can include values that LogLevel
		// would report as NONE.
		return EVDANO.Renrelia.Util.GetSystemString(renreliaGetDebugLevel());
	}

	[Obsolete("SetDebugLevel() is deprecated, please use LogLevel property instead.")]
	public void SetDebugLevel(string debugLevel) {
		// Writes the string unchanged. A value other than the four level constants would later
		// read back as NONE through LogLevel.
		renreliaSetDebugLevel(debugLevel);
	}

	[Obsolete("GetTimeoutTCP() is deprecated, please use TimeoutTCP property instead.")]
	public long GetTimeoutTCP() {
		// Same bridge read as the TimeoutTCP getter.
		return renreliaGetTimeoutTcp();
	}

	[Obsolete("SetTimeoutTCP() is deprecated, please use TimeoutTCP property instead.")]
	public void SetTimeoutTCP(long timeoutTCP) {
		renreliaSetTimeoutTcp(timeoutTCP);
	}

	[Obsolete("GetTimeoutHTTP() is deprecated, please use TimeoutHTTP property instead.")]
	public long GetTimeoutHTTP() {
		// Same bridge read as the TimeoutHTTP getter.
		return renreliaGetTimeoutHttp();
	}

	[Obsolete("SetTimeoutHTTP() is deprecated, please use TimeoutHTTP property instead.")]
	public void SetTimeoutHTTP(long timeoutHTTP) {
		renreliaSetTimeoutHttp(timeoutHTTP);
	}

	[Obsolete("IsResendFailedData() is deprecated.")]
	public bool IsResendFailedData() {
		return renreliaIsResendFailedData();
	}

	[Obsolete("SetResendFailedData() is deprecated.")]
	public void SetResendFailedData(bool isResendFailedData) {
		// This flag has no static property, so only these two instance methods reach it.
		renreliaSetResendFailedData(isResendFailedData);
	}

	[Obsolete("IsUsePush() is deprecated, please use UsePush property instead.")]
	public bool IsUsePush() {
		return renreliaIsUsePush();
	}

	[Obsolete("SetUsePush() is deprecated, please use UsePush property instead.")]
	public void SetUsePush(bool isUsePush) {
		renreliaSetUsePush(isUsePush);
	}

	[Obsolete("IsShowUiVersionCheck() is deprecated, please use UseUiForVersionCheck property instead.")]
	public bool IsShowUiVersionCheck() {
		// Same bridge read as UseUiForVersionCheck.
		return renreliaIsShowUiVersionCheck();
	}

	[Obsolete("SetShowUiVersionCheck() is deprecated, please use UseUiForVersionCheck property instead.")]
	public void SetShowUiVersionCheck(bool isShowUiVersionCheck) {
		renreliaSetShowUiVersionCheck(isShowUiVersionCheck);
	}

	[Obsolete("IsShowUiMaintenance() is deprecated, please use UseUiForMaintenance property instead.")]
	public bool IsShowUiMaintenance() {
		return renreliaIsShowUiMaintenance();
	}

	[Obsolete("SetShowUiMaintenance() is deprecated, please use UseUiForMaintenance property instead.")]
	public void SetShowUiMaintenance(bool isShowUiMaintenance) {
		renreliaSetShowUiMaintenance(isShowUiMaintenance);
	}

	[Obsolete("IsShowUiWelcomeMessage() is deprecated, please use UseUiForWelcomeMessage property instead.")]
	public bool IsShowUiWelcomeMessage() {
		return renreliaIsShowUiWelcomeMessage();
	}

	[Obsolete("SetUiWelcomeMessage() is deprecated, please use UseUiForWelcomeMessage property instead.")]
	public void SetUiWelcomeMessage(bool isShowUiWelcomeMessage) {
		// Calls the same differently named bridge setter as UseUiForWelcomeMessage.
		renreliaSetUiWelcomeMessage(isShowUiWelcomeMessage);
	}

	[Obsolete("isWebviewHardwareAccelerate() is deprecated, please use UseWebviewHardwareAcceleration property instead.")]
	public bool isWebviewHardwareAccelerate() {
		// Same bridge call as the UseWebviewHardwareAcceleration getter. The lower-case method
		// names here differ from the rest of the class.
		return renreliaIsWebviewHardwareAccelerate();
	}

	[Obsolete("setWebviewHardwareAccelerate() is deprecated, please use UseWebviewHardwareAcceleration property instead.")]
	public void setWebviewHardwareAccelerate(bool webviewHardwareAccelerate) {
		renreliaSetWebviewHardwareAccelerate(webviewHardwareAccelerate);
	}
}
