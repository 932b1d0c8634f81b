/*
 * Serves as the managed entry point to a native Android SDK. Most request methods log, register
 * their callback with RENRELIACallbackHandler to get an integer handle, and pass that handle to a
 * static method of the Android class RenreliaUnityCore through a short-lived
 * RENRELIAAndroidManager. CreateInstance has to run first: it sets logging, checks
 * RENRELIAUnityPlugin.ObjectName and runs native init, keeping the singleton only when init
 * succeeds. Login state, ticket, member number and login type are read from CoreImpl.Instance.
 * Before and after listeners live in RENRELIAEventListener collections. Enum arguments are cast to
 * int and sent unchanged, so their declared numbers are what the native side receives.
 */
using System;
using System.Collections.Generic;
using EVDANO.Renrelia;

public class RENRELIACore
{
	/// <summary>
	/// Singleton set by CreateInstance and reset to null when the object name check or native init
	/// fails, so a later CreateInstance call starts over instead of warning.
	/// </summary>
	private static RENRELIACore instance = null;
	/// <summary>
	/// One shared object handed out by every GetServiceProperties call whose native result is
	/// non-negative; the native call only decides between this object and null.
	/// </summary>
	private static RENRELIAServiceProperties serviceProperties = new RENRELIAServiceProperties();
	/// <summary>
	/// Constructing directly neither stores the singleton nor initializes the native side; only
	/// CreateInstance does both.
	/// </summary>
	public RENRELIACore(){}

	/// <summary>
	/// The explicit numbers are sent to the native OAuth login by Login(HSPOAuthProviderType, ...).
	/// Numbering is independent per enum: GUEST is 14 here but 1 in RENRELIALoginType, so values
	/// must never be cast from one of these enums to another.
	/// </summary>
	public enum HSPOAuthProviderType
	{
		FACEBOOK = 2,
		GOOGLE = 4,
		HANGAME = 5,
		NAVER = 6,
		HANGAME_EX = 10,
		POKETROKET = 12,
		TOAST = 13,
		GUEST = 14,
		HANGAME_JP = 16,
		HANGAME_JP_EMAIL = 17,
		LINE = 20,
		PAYCO = 21
	}



	/// <summary>
	/// Sent as an int by the RequestMappingToAccount overloads that take a type; the numbers do not
	/// line up with the other account enums.
	/// </summary>
	public enum RENRELIAMappingType
	{
		HANGAME = 0,
		TOAST = 1,
		FACEBOOK = 2,
		TWITTER = 3,
		GOOGLE = 4,
		NAVER = 5,
		PAYCO = 7
	}


	/// <summary>
	/// Built from the int held by CoreImpl.Instance.LoginType. Declaration order is not numeric
	/// order, and 5, 7 and 10 have no member, so a cast from those yields an unnamed value.
	/// </summary>
	public enum RENRELIALoginType
	{
		UNKNOWN = 0,
		GUEST = 1,
		GSQUARE = 2,
		FACEBOOK = 3,
		KAKAO = 4,
		TOAST = 6,
		LINE = 11,
		HANGAME = 12,
		GOOGLE = 8,
		NAVER = 9,
        PAYCO = 13
	}

	/// <summary>
	/// Implicit values 0 to 3; GetState casts the raw native int straight to this enum, so
	/// reordering members changes the mapping.
	/// </summary>
	public enum RENRELIAState
	{
		RENRELIA_STATE_INIT,
		RENRELIA_STATE_ONLINE,
		RENRELIA_STATE_OFFLINE,
		RENRELIA_STATE_UNAVAILABLE
	}

	/// <summary>
	/// Static and independent of the singleton field; Logout and LoadShortTermTicket check it
	/// before any native call is made.
	/// </summary>
	public static bool IsLoggedIn {
		get {
			return CoreImpl.Instance.IsLoggedIn;
		}
	}

	// ***** Interfaces start here *****
	public interface RENRELIALoginCB
	{
		/// <summary>
		/// Each callback interface receives the result of one request. The object passed to a
		/// request method is registered with RENRELIACallbackHandler, and only its integer handle
		/// goes to the native call.
		/// </summary>
		void OnLogin (RENRELIAResult result, bool isPlayable);
	}

	public interface RENRELIALogoutCB
	{
		void OnLogout (RENRELIAResult result);
	}

	public interface RENRELIASuspendCB {
		void OnSuspend (RENRELIAResult result);
	}

	public interface RENRELIAResetAccountCB {
		void OnAccountReset (RENRELIAResult result);
	}

	public interface RENRELIAWithdrawAccountCB {
		void OnAccountWithdraw (RENRELIAResult result);
	}

	public interface RENRELIARequestMappingToAccountCB
	{
		void OnIdpIDMap (RENRELIAResult result);
	}

	public interface RENRELIAReMappingAndMemberNoCB
	{
		void OnIdpIDMap (RENRELIAResult result, long prevMemberNo);
	}

	public interface RENRELIARequestServerUTCCB {
		void OnServerUTCReceive (System.DateTime serverTime, RENRELIAResult result);
	}

	public interface RENRELIARequestChangeGuestMemberNoCB {
		void OnChangeGuestMemberNo (RENRELIAResult result);
	}

	/// <summary>
	/// Unlike the per-request callbacks, these listeners are not tied to one call. They are kept in
	/// RENRELIAEventListener collections by the Add and Remove methods below.
	/// </summary>
	public interface RENRELIABeforeLoginListener {
		void OnBeforeLogin ();
	}

	public interface RENRELIAAfterLoginListener {		
		void OnAfterLogin();
	}

	public interface RENRELIABeforeLogoutListener {
		void OnBeforeLogout ();
	}

	public interface RENRELIAAfterLogoutListener {		
		void OnAfterLogout();
	}

	public interface RENRELIABeforeResetAccountListener {
		void OnBeforeResetAccount ();
	}

	public interface RENRELIAAfterResetAccountListener {		
		void OnAfterResetAccount();
	}

	public interface RENRELIABeforeMappingToAccountListener {
		void OnBeforeMappingToAccount ();
	}

	public interface RENRELIAAfterMappingToAccountListener {
		void OnAfterMappingToAccount ();
	}

	/// <summary>
	/// Initializes only once. The first call maps RENRELIAConfiguration.LogLevel onto the logger,
	/// stores the game number, id and version on RENRELIAUnityPlugin and runs native init. Later
	/// calls just warn and return true, ignoring their arguments. Returns false, with instance left
	/// null, when ObjectName is empty (before anything is stored) or when native init fails.
	/// </summary>
	public static bool CreateInstance (int gameNo, string gameId, string gameVersion)
	{
		if (instance == null) {
			instance = new RENRELIACore();


			EVDANO.Renrelia.RENRELIALog.ComponentName = "RENRELIAUnitySDK";

			// HIGH maps to DEBUG, MIDDLE to INFO, and LOW or any other value to ERROR.
			if (RENRELIAConfiguration.LogLevel == RENRELIALogLevelType.HIGH)
				EVDANO.Renrelia.RENRELIALog.LogLevel = EVDANO.Renrelia.LogLevelType.DEBUG;
			else if (RENRELIAConfiguration.LogLevel == RENRELIALogLevelType.MIDDLE)
				EVDANO.Renrelia.RENRELIALog.LogLevel = EVDANO.Renrelia.LogLevelType.INFO;
			else
				EVDANO.Renrelia.RENRELIALog.LogLevel = EVDANO.Renrelia.LogLevelType.ERROR;


			RENRELIALog.Info("Initialize");

			// The object name is passed to native init, so the method stops here when it is
			// missing; on this path the game values are not written to RENRELIAUnityPlugin.
			if (string.IsNullOrEmpty(RENRELIAUnityPlugin.ObjectName)) {
				RENRELIALog.Error("RENRELIAUnityPlugin.ObjectName is empty!");
				instance = null;
				return false;
			}

			RENRELIAUnityPlugin.GameNo = gameNo;
			RENRELIAUnityPlugin.GameId = gameId;
			RENRELIAUnityPlugin.GameVersion = gameVersion;


			// Arguments are read back from RENRELIAUnityPlugin after being stored, so both
			// overloads feed native init from the same place.
			bool result = (renreliaInit(RENRELIAUnityPlugin.GameNo, RENRELIAUnityPlugin.GameId, RENRELIAUnityPlugin.GameVersion, RENRELIAUnityPlugin.ObjectName));

			// On failure the singleton is cleared, but the summary below is still logged and false
			// is returned.
			if (result == true) {
				RENRELIALog.Info ("Initialize success");
			} else {
				RENRELIALog.Info ("Failed to Initialize");
				instance = null;
			}

			string infoString = "****************************************\n";
			infoString += String.Format("Game No : {0}\nGame ID : {1}\nGame Version : {2}\n", 
			                            RENRELIAUnityPlugin.GameNo, 
			                            RENRELIAUnityPlugin.GameId, 
			                            RENRELIAUnityPlugin.GameVersion);
			infoString += String.Format("RENRELIA Native SDK Version : {0}\n", RENRELIAUtil.RENRELIANativeSdkVersion);
			infoString += String.Format ("RENRELIA Unity SDK Version : {0}\n",RENRELIAUtil.RENRELIAUnitySdkVersion);
			infoString += "****************************************";


			RENRELIALog.Info(infoString);

			return result;
		} else {
			RENRELIALog.Warn ("Already initialized");
		}
		return true;
	}

	/// <summary>
	/// Follows the same flow as the overload above, but takes game number, id, version and log
	/// level from values already set on RENRELIAUnityPlugin. It copies settings outward into
	/// RENRELIAConfiguration instead of reading from it.
	/// </summary>
	public static bool CreateInstance()
	{
		if (instance == null) {
			instance = new RENRELIACore();


			EVDANO.Renrelia.RENRELIALog.ComponentName = "RENRELIAUnitySDK";
			EVDANO.Renrelia.RENRELIALog.LogLevel = RENRELIAUnityPlugin.LogLevel;

			// Only DEBUG becomes HIGH; INFO, ERROR and any other level become LOW, so this path
			// never produces MIDDLE.
			switch (RENRELIAUnityPlugin.LogLevel) {
			case LogLevelType.DEBUG:
				RENRELIAConfiguration.LogLevel = RENRELIALogLevelType.HIGH;
				break;
			default:
				RENRELIAConfiguration.LogLevel = RENRELIALogLevelType.LOW;
				break;
			}

			// These settings are copied before the ObjectName check, so they stay changed even
			// when initialization returns false.
			RENRELIAConfiguration.LaunchingZone = RENRELIAUnityPlugin.LaunchingZone;
			RENRELIAConfiguration.UseUiForMaintenance = RENRELIAUnityPlugin.UseUiForMaintenance;
			RENRELIAConfiguration.UseUiForVersionCheck = RENRELIAUnityPlugin.UseUiForVersionCheck;
			RENRELIAConfiguration.UseUiForWelcomeMessage = RENRELIAUnityPlugin.UseUiForWelcomeMessage;



			RENRELIALog.Info("Initialize");

			if (string.IsNullOrEmpty(RENRELIAUnityPlugin.ObjectName)) {
				RENRELIALog.Error("RENRELIAUnityPlugin.ObjectName is empty!");
				instance = null;
				return false;
			}

			bool result = (renreliaInit(RENRELIAUnityPlugin.GameNo, RENRELIAUnityPlugin.GameId, RENRELIAUnityPlugin.GameVersion, RENRELIAUnityPlugin.ObjectName));

			if (result == true) {
				RENRELIALog.Info ("Initialize success");
			} else {
				RENRELIALog.Info ("Failed to Initialize");
				instance = null;
			}

			string infoString = "\n****************************************\n";
			infoString += String.Format("Game No : {0}\nGame ID : {1}\nGame Version : {2}\n", 
			                            RENRELIAUnityPlugin.GameNo, 
			                            RENRELIAUnityPlugin.GameId, 
			                            RENRELIAUnityPlugin.GameVersion);
			infoString += String.Format("RENRELIA Native SDK Version : {0}\n", RENRELIAUtil.RENRELIANativeSdkVersion);
			infoString += String.Format ("RENRELIA Unity SDK Version : {0}\n",RENRELIAUtil.RENRELIAUnitySdkVersion);
			infoString += "****************************************";


			RENRELIALog.Info(infoString);

			return result;
		} else {
			RENRELIALog.Warn ("Already initialized");
		}
		return true;
	}

	/// <summary>
	/// Returns null before a successful CreateInstance and after a failed one.
	/// </summary>
	public static RENRELIACore GetInstance()
	{
		return instance;
	}



	/// <summary>
	/// Each native wrapper creates a RENRELIAAndroidManager for RenreliaUnityCore, makes one static
	/// call and disposes the manager when the using block ends; no wrapper keeps state between
	/// calls.
	/// </summary>
	private static bool renreliaInit(int gameNo, string gameId, string gameVersion, string gameObjectName)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			return pluginClass.CallStatic<bool>("renreliaInit", gameNo, gameId, gameVersion, gameObjectName);
		}

	}

	private static int renreliaGetServiceProperties ()
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			return pluginClass.CallStatic<int>("renreliaGetServiceProperties");
		}
	}

	/// <summary>
	/// A native result of 0 or more returns the shared serviceProperties object, and a negative one
	/// returns null. For example, -1 gives null and 0 gives the object.
	/// </summary>
	public RENRELIAServiceProperties GetServiceProperties ()
	{
		int handle = renreliaGetServiceProperties ();

		if (handle >= 0) {
			return serviceProperties;
		}
		return null;
	}
		
	// ***** availability information * *****
	private static int renreliaGetState ()
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			return pluginClass.CallStatic<int>("renreliaGetState");
		}
	}

	/// <summary>
	/// No range check is made: native values 0 to 3 map to INIT, ONLINE, OFFLINE and UNAVAILABLE,
	/// and any other int becomes an unnamed enum value rather than an exception.
	/// </summary>
	public RENRELIAState GetState()
	{
		return (RENRELIAState)renreliaGetState ();
	}


	/// <summary>
	/// Game number, id and version come from RENRELIAUnityPlugin as stored by CreateInstance or set
	/// before it; ticket, member number and login type below come from CoreImpl.Instance.
	/// </summary>
	public int GetGameNo ()
	{
		return EVDANO.Renrelia.RENRELIAUnityPlugin.GameNo;
	}

	public string GetGameID ()
	{
		return EVDANO.Renrelia.RENRELIAUnityPlugin.GameId;
	}

	public string GetGameVersion ()
	{
		return EVDANO.Renrelia.RENRELIAUnityPlugin.GameVersion;
	}

	public string GetTicket ()
	{
		return EVDANO.Renrelia.CoreImpl.Instance.Ticket;
	}

	public long GetMemberNo ()
	{
		return EVDANO.Renrelia.CoreImpl.Instance.MemberNo;
	}

	public RENRELIALoginType GetLoginType ()
	{
		return EVDANO.Renrelia.CoreImpl.Instance.LoginType;
	}

	// ***** Listener, Callback *****

	// add after login listener
	public void AddAfterLoginListener(RENRELIAAfterLoginListener listener)
	{	
		// After listeners go into the after...ListenerList collections and before listeners into
		// the sReceiveBefore...ListenerSet collections of RENRELIAEventListener. They stay there
		// until the matching Remove method is called.
		RENRELIAEventListener.afterLoginListenerList.Add (listener);
	}

	// add after logout listener
	public void AddAfterLogoutListener(RENRELIAAfterLogoutListener listener)
	{	
		RENRELIAEventListener.afterLogoutListenerList.Add (listener);
	}

	// add after reset account listener
	public void AddAfterResetAccountListener(RENRELIAAfterResetAccountListener listener)
	{	
		RENRELIAEventListener.afterResetAccountListenerList.Add (listener);
	}

	// add after mapping to account listener
	public void AddAfterMappingToAccountListener(RENRELIAAfterMappingToAccountListener listener)
	{	
		RENRELIAEventListener.afterMappingToAccountListenerList.Add (listener);
	}



	// add before login listener
	public void AddBeforeLoginListener(RENRELIABeforeLoginListener listener)
	{	
		RENRELIAEventListener.sReceiveBeforeLoginListenerSet.Add(listener);
	}

	// add before logout listener
	public void AddBeforeLogoutListener(RENRELIABeforeLogoutListener listener)
	{	
		RENRELIAEventListener.sReceiveBeforeLogoutListenerSet.Add(listener);
	}

	// add before reset account listener
	public void AddBeforeResetAccountListener(RENRELIABeforeResetAccountListener listener)
	{	
		RENRELIAEventListener.sReceiveBeforeResetAccountListenerSet.Add(listener);
	}

	// add before mapping to account listener
	public void AddBeforeMappingToAccountListener(RENRELIABeforeMappingToAccountListener listener)
	{	
		RENRELIAEventListener.sReceiveBeforeMappingToAccountListenerSet.Add(listener);
	}



	// remove after login listener
	public void RemoveAfterLoginListener(RENRELIAAfterLoginListener listener)
	{	
		// The Contains guard makes removing an unregistered listener a no-op; every Remove method
		// below follows the same pattern.
		if (RENRELIAEventListener.afterLoginListenerList.Contains(listener)) {
			RENRELIAEventListener.afterLoginListenerList.Remove (listener);
		}
	}

	// remove after logout listener
	public void RemoveAfterLogoutListener(RENRELIAAfterLogoutListener listener)
	{	
		if (RENRELIAEventListener.afterLogoutListenerList.Contains(listener)) {
			RENRELIAEventListener.afterLogoutListenerList.Remove (listener);
		}
	}

	// remove after reset account listener
	public void RemoveAfterResetAccountListener(RENRELIAAfterResetAccountListener listener)
	{	
		if (RENRELIAEventListener.afterResetAccountListenerList.Contains(listener)) {
			RENRELIAEventListener.afterResetAccountListenerList.Remove (listener);
		}
	}

	// remove after mapping to account listener
	public void RemoveAfterMappingToAccountListener(RENRELIAAfterMappingToAccountListener listener)
	{	
		if (RENRELIAEventListener.afterMappingToAccountListenerList.Contains(listener)) {
			RENRELIAEventListener.afterMappingToAccountListenerList.Remove (listener);
		}
	}


	// remove before login listener
	public void RemoveBeforeLoginListener(RENRELIABeforeLoginListener listener)
	{	
		if (RENRELIAEventListener.sReceiveBeforeLoginListenerSet.Contains (listener)) {
			RENRELIAEventListener.sReceiveBeforeLoginListenerSet.Remove (listener);
		}
	}

	// remove before logout listener
	public void RemoveBeforeLogoutListener(RENRELIABeforeLogoutListener listener)
	{	
		if (RENRELIAEventListener.sReceiveBeforeLogoutListenerSet.Contains (listener)) {
			RENRELIAEventListener.sReceiveBeforeLogoutListenerSet.Remove (listener);
		}
	}

	// remove before reset account listener
	public void RemoveBeforeResetAccountListener(RENRELIABeforeResetAccountListener listener)
	{	
		if (RENRELIAEventListener.sReceiveBeforeResetAccountListenerSet.Contains (listener)) {
			RENRELIAEventListener.sReceiveBeforeResetAccountListenerSet.Remove (listener);
		}
	}

	// remove before mapping to account listener
	public void RemoveBeforeMappingToAccountListener(RENRELIABeforeMappingToAccountListener listener)
	{	
		if (RENRELIAEventListener.sReceiveBeforeMappingToAccountListenerSet.Contains (listener)) {
			RENRELIAEventListener.sReceiveBeforeMappingToAccountListenerSet.Remove (listener);
		}
	}



	// ***** Login and logout handling *****
	public void Login(bool useManualLogin, RENRELIALoginCB callback, string testUserKey = null)
	{
		// Registers the callback and starts native automatic login with its handle, forwarding
		// useManualLogin unchanged. Unlike Logout, no IsLoggedIn check is made.
		RENRELIALog.Info (String.Format ("Login automatically. Use manual login? {0}", useManualLogin));

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaAutoLogin (useManualLogin, handle);
	}

	public void Login(HSPOAuthProviderType oauthProviderType, RENRELIALoginCB callback, string testUserKey = null)
	{
		RENRELIALog.Info (String.Format ("Login with Auth provider [{0}]", oauthProviderType));

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		// The enum's explicit number is what native login receives; GUEST, for example, is sent as
		// 14.
		renreliaOauthLogin ((int)oauthProviderType, handle);
	}


	public void Logout(RENRELIALogoutCB callback)
	{
		RENRELIALog.Info ("Logout");

		// When not logged in, the callback is neither registered nor invoked, so the caller only
		// gets a warning in the log.
		if (IsLoggedIn == true)
		{
		
			int handle = RENRELIACallbackHandler.RegisterCallback (callback);
			renreliaLogout (handle);
		} else {
			RENRELIALog.Warn ("You are not logged in.");
		}
	}


	// ***** Mapping ID *****
	public void RequestMappingToAccount (RENRELIARequestMappingToAccountCB callback)
	{
		RENRELIALog.Info ("Mapping to account");

		// This overload sends only the handle with no mapping type; the next two add the
		// RENRELIAMappingType number as an int.
		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaMappingToAccount (handle);
	}

	public void RequestMappingToAccount (RENRELIAMappingType mappingType, RENRELIARequestMappingToAccountCB callback)
	{
		RENRELIALog.Info (String.Format ("Mapping to account by type. Type : {0}", mappingType));

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaMappingToAccountByType ((int)mappingType, handle);
	}

	public void RequestMappingToAccount (RENRELIAMappingType mappingType, bool overwrite, RENRELIAReMappingAndMemberNoCB callback)
	{

		RENRELIALog.Info (String.Format ("Mapping to account by type. Type : {0}, Is overwrite? {1}", mappingType, overwrite));

		// Takes a different callback interface whose result also carries prevMemberNo; overwrite
		// is forwarded unchanged.
		int handle = RENRELIACallbackHandler.RegisterCallback (callback);
		
		renreliaMappingToAccountByTypeOverwrite ((int)mappingType, overwrite, handle);
	}



	// ***** transfer account *****

	// Load short-term ticket
	public void LoadShortTermTicket (Action<RENRELIAResult, string> callback) {
		RENRELIALog.Debug ("Load short-term ticket");

		// When not logged in, the method returns before registering, so the callback is never
		// invoked. LoadTransferKey and TransferAccount make no such check.
		if (!IsLoggedIn) {
			RENRELIALog.Warn("Not logged in.");
			return;
		}

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaLoadShortTermTicket (handle);
	}

	// Load transfer key
	public void LoadTransferKey (Action<RENRELIAResult, string> callback) {
		RENRELIALog.Debug ("Load transfer key");

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaLoadTransferKey (handle);
	}

	// Transfer account to toast
	public void TransferAccount (string transferKey, Action<RENRELIAResult> callback) {
		RENRELIALog.Debug ("Transfer account");

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		// The native method takes the handle first and the transfer key second, the reverse of
		// this method's parameters.
		renreliaTransferAccount (handle, transferKey);
	}



	// Suspend game
	public void Suspend (RENRELIASuspendCB callback)
	{
		RENRELIALog.Debug ("Suspend");

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaSuspend (handle);
	}

	// Reset Account
	// Deprecation Message
	/*
	 * Please use the WithdrawAccount() method instead of the ResetAccount() method.
	*/
	[Obsolete ("ResetAccount() is deprecated.", false)]
	public void ResetAccount (RENRELIAResetAccountCB callback)
	{
		// Marked obsolete only as a warning, so existing callers still compile; the flow matches
		// WithdrawAccount except for the native method name.
		RENRELIALog.Debug ("Reset account");

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaResetAccount (handle);
	}

	// Withdraw Account
	public void WithdrawAccount (RENRELIAWithdrawAccountCB callback)
	{
		RENRELIALog.Info ("Withdraw account");

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaWithdrawAccount (handle);
	}

	// Request server UTC
	public void RequestServerUTC (RENRELIARequestServerUTCCB callback) {
		RENRELIALog.Debug ("Request server UTC");

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaServerUtc (handle);
	}

	// Change guest member number
	public void ChangeGuestMemberNo (RENRELIARequestChangeGuestMemberNoCB callback) {
		RENRELIALog.Info("Change guest member number");

		int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaChangeGuestMemberNo (handle);
	}

	// Get oauth access token
	public string GetOAuthAccessToken ()
	{
		// Synchronous: returns the native string at once through Util.GetSystemString, with no
		// handle, callback or login check.
		return Util.GetSystemString(renreliaGetOAuthAccessToken ());
	}

	private static void renreliaAutoLogin(bool manualLogin, int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaAutoLogin", manualLogin, handle);
		}
	}

	private static void renreliaOauthLogin(int oauthProviderType, int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaOauthLogin", oauthProviderType, handle);
		}
	}

	private static void renreliaLogout(int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaLogout", handle);
		}
	}

	private static void renreliaSuspend(int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaSuspend", handle);
		}
	}

	private static void renreliaResetAccount(int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaResetAccount", handle);
		}
	}

	private static void renreliaWithdrawAccount(int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaWithdrawAccount", handle);
		}
	}

	private static void renreliaMappingToAccount(int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaMappingToAccount", handle);
		}
	}

	private static void renreliaMappingToAccountByType(int mappingType, int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaMappingToAccountByType", mappingType, handle);
		}
	}

	private static void renreliaMappingToAccountByTypeOverwrite(int mappingType, bool overwrite, int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaMappingToAccountByTypeOverwrite", mappingType, overwrite, handle);
		}
	}

	private static void renreliaServerUtc(int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaServerUtc", handle);
		}
	}

	private static void renreliaChangeGuestMemberNo(int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaChangeGuestMemberNo", handle);
		}
	}

	private static string renreliaGetOAuthAccessToken()
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			return pluginClass.CallStatic<string>("renreliaGetOAuthAccessToken");
		}
	}

	private static void renreliaLoadShortTermTicket(int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaLoadShortTermTicket", handle);
		}
	}

	private static void renreliaLoadTransferKey(int handle)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaLoadTransferKey", handle);
		}
	}

	private static void renreliaTransferAccount(int handle, string transferKey)
	{
		using (RENRELIAAndroidManager pluginClass = new RENRELIAAndroidManager("RenreliaUnityCore")) {
			pluginClass.CallStatic("renreliaTransferAccount", handle, transferKey);
		}
	}
		
	// ***** Deprecation Message part *****
	/*
	* Please use the ChangeGuestMemberNo() method instead of the RequestChangeGuestMemberNo() method.
	*/
	[Obsolete ("RequestChangeGuestMemberNo() is deprecated. use ChangeGuestMemberNo().", true)]
	public void RequestChangeGuestMemberNo(RENRELIARequestChangeGuestMemberNoCB callback) {}
	// ***** Deprecation Message part end *****

}
