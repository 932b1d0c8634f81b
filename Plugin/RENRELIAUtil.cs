/*
 * Exposes device queries and account or consent dialogs from the Java RenreliaUnityUtil class.
 * Synchronous getters open a short-lived RENRELIAAndroidManager, call one static method and pass
 * any string through Util.GetSystemString. Asynchronous operations first register the caller's
 * callback with RENRELIACallbackHandler and send only the resulting int handle to Java. The
 * callback interfaces and delegates declared here are what gets stored under that handle. Nothing
 * is cached, so every call is a fresh Java round trip.
 */
using UnityEngine;
using System.Collections.Generic;
using EVDANO.Renrelia;
using System;

public class RENRELIAUtil
{
	/// <summary>
	/// Sent to Java as its ordinal: REAUTH_TYPE is 0 and PAYMENT_TYPE is 1, so reordering the
	/// members changes which URL is requested.
	/// </summary>
	public enum RENRELIAToastAuthType {
		REAUTH_TYPE,
		PAYMENT_TYPE
	}

	/// <summary>
	/// Comes from the C# plugin itself, without any Java call, unlike RENRELIANativeSdkVersion
	/// below.
	/// </summary>
	public static string RENRELIAUnitySdkVersion {
		get {
			return RENRELIAUnityPlugin.Version;
		}
	}

	/// <summary>
	/// Queried from Java on every read.
	/// </summary>
	public static string RENRELIANativeSdkVersion {
		get {
			return Util.GetSystemString(renreliaGetRenreliaSDKVersion());
		}
	}

	public static string GetSystemLanguageCode()
	{
		return Util.GetSystemString(renreliaGetSystemLanguageCode());
	}

	public static string GetCountryCode()
	{
		return Util.GetSystemString(renreliaGetCountryCode());
	}
	
	public static string GetCarrierName()
	{
		return Util.GetSystemString(renreliaGetCarrierName());
	}
	
	public static string GetCarrierCode()
	{
		return Util.GetSystemString(renreliaGetCarrierCode());
	}

	/// <summary>
	/// Callback type stored by QueryAddressBookInfos; each list entry is a
	/// RENRELIAAddressBookPersonalInfo.
	/// </summary>
	public interface RENRELIAAddressBookInfoCB {
		void onReceive(List<RENRELIAAddressBookPersonalInfo> addressBookPersonalInfos, RENRELIAResult result);
	}

	public interface RENRELIAAlertViewWithToastTermsCB {
		void onCheckResult(bool isAgree);
	}
	
	/// <summary>
	/// Registration comes before the Java call so the handle already maps to the callback when Java
	/// receives it; a null callback still sends handle -1.
	/// </summary>
	public static void AlertViewWithToastTerms(RENRELIAAlertViewWithToastTermsCB callback)
	{
		RENRELIALog.Debug("Launch alert view with Toast terms");
		
		var handle = RENRELIACallbackHandler.RegisterCallback (callback);
		renreliaAlertViewWithToastTerms (handle);
	}
	
	/// <summary>
	/// Same register-then-call pattern; the address book list goes to onReceive and is not
	/// returned.
	/// </summary>
	public static void QueryAddressBookInfos(RENRELIAAddressBookInfoCB callback)
	{
		RENRELIALog.Debug("Query addressbook info");
		
		var handle = RENRELIACallbackHandler.RegisterCallback (callback);
		
		renreliaLoadAddressBookInfos (handle);
	}

	public interface RENRELIACheckCrackedDeviceCB {
		void OnCrackedDeviceCheck(bool isCracked, RENRELIAResult result);
	}

	/// <summary>
	/// Returns no result itself; the outcome can reach the caller only through the callback
	/// registered under the handle.
	/// </summary>
	public static void CheckCrackedDevice(RENRELIACheckCrackedDeviceCB callback)
	{
		RENRELIALog.Debug("Check cracked device");

		var handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaCheckCrackedDevice (handle);
	}

	/// <summary>
	/// Same shape as the cracked-device callback: a boolean verdict plus a RENRELIAResult.
	/// </summary>
	public interface RENRELIACheckCheatingCB{
		void OnCheatingCheck(bool isCheated, RENRELIAResult result);
	}

	public static void CheckCheating(RENRELIACheckCheatingCB callback)
	{
		RENRELIALog.Debug("Check cheating");

		var handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaCheckCheating (handle);
	}
	
	/// <summary>
	/// The explicit 0 fixes the values at 0 to 3 in declaration order, so inserting a member shifts
	/// every later number.
	/// </summary>
	public enum RENRELIAAgeRequirement
	{
		// 보호자 동의 필요 => 본인인증, 보호자 본인인증, 보호자 동의
		RENRELIA_KID_NOT_PERMITTED_BY_PARENTS = 0,
		// 보호자 동의 완료 => 본인인증, 보호자 본인인증
		RENRELIA_KID_PERMITTED_BY_PARENTS,
		// 본인인증 필요 => 본인인증
		RENRELIA_ADULT,
		// 본인인증 완료
		RENRELIA_ALREADY_AUTHENTICATED_AS_ADULT
	}
	
	public interface RENRELIAAlertViewWithAgeRequirementCB {
		void OnCheckResult(RENRELIAAgeRequirement ageRequirement);
	}
	
	/// <summary>
	/// Same handle pattern; the chosen RENRELIAAgeRequirement goes to OnCheckResult rather than
	/// being returned.
	/// </summary>
	public static void AlertViewWithAgeRequirement(RENRELIAAlertViewWithAgeRequirementCB callback)
	{
		RENRELIALog.Debug("Launch alert view with age requirement");
		
		var handle = RENRELIACallbackHandler.RegisterCallback (callback);

		renreliaAlertViewWithAgeRequirement (handle);
	}

	/// <summary>
	/// Implicit values: AGREE is 0, CANCELED is 1 and ALREADY_AGREED is 2.
	/// </summary>
	public enum RENRELIAJogaResult {
		RENRELIA_JOGA_AGREE,
		RENRELIA_JOGA_CANCELED,
		RENRELIA_JOGA_ALREADY_AGREED
	}

	public interface RENRELIAJogaWebViewCB {

		void onResult(RENRELIAJogaResult resultStatus);
	}
	
	/// <summary>
	/// Logs, registers, then calls Java, matching the other dialog launchers.
	/// </summary>
	public static void JogaWebView(RENRELIAJogaWebViewCB callback)
	{
		RENRELIALog.Debug ("Launch Joga web view");
		var handle = RENRELIACallbackHandler.RegisterCallback (callback);
		renreliaJogaWebView (handle);
	}

	// Deprecated
	[Obsolete("GetUniqueDeviceID() is deprecated.")]
	public static string GetUniqueDeviceID()
	{
		// Still calls Java; the Obsolete attribute only marks the method.
		return Util.GetSystemString(renreliaGetUniqueDeviceId());
	}

	/// <summary>
	/// The callback here is an Action delegate, stored as object like the interfaces, so a lookup
	/// through GetCallback must cast it back to Action&lt;RENRELIAResult, string, bool&gt;.
	/// </summary>
	public static void CheckHangameUserAuthValid(System.Action<RENRELIAResult, string, bool> callback)
	{
		RENRELIALog.Debug ("CheckHangameUserAuthValid");
		var handle = RENRELIACallbackHandler.RegisterCallback (callback);
		renreliaCheckHangameUserAuthValid (handle);
	}

	/// <summary>
	/// Synchronous; no callback or handle is involved.
	/// </summary>
	public static string GetHangameUserAuthValidUrl()
	{
		return Util.GetSystemString(renreliaHangameUserAuthValidUrl());
	}
	
	/// <summary>
	/// Mirrors CheckHangameUserAuthValid with a different Java method and stores the same delegate
	/// type.
	/// </summary>
	public static void CheckToastUserAuthValid(System.Action<RENRELIAResult, string, bool> callback)
	{
		RENRELIALog.Debug ("CheckToastUserAuthValid");
		var handle = RENRELIACallbackHandler.RegisterCallback (callback);
		renreliaCheckToastUserAuthValid (handle);
	}

	public static string GetToastUserAuthValidUrl(RENRELIAToastAuthType certType)
	{
		// Example: PAYMENT_TYPE is cast to 1 and passed as the single Java argument.
		return Util.GetSystemString(renreliaToastUserAuthValidUrl((int)certType));
	}

	/// <summary>
	/// Each private helper below loads RenreliaUnityUtil inside a using block, so the Java class
	/// reference is disposed when the call returns or throws.
	/// </summary>
	private static string renreliaGetRenreliaSDKVersion() {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME)) {
			return renreliaAndroidClass.CallStatic<string> ("renreliaGetRenreliaSDKVersion");
		}
	}

	/// <summary>
	/// Handle-only bridges like this one send just the int; the callback object never leaves C#.
	/// </summary>
	private static void renreliaCheckCrackedDevice(int handle) {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME)){
				renreliaAndroidClass.CallStatic("renreliaCheckCrackedDevice", handle);
				}
	}

	private static void renreliaCheckCheating(int handle) {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			renreliaAndroidClass.CallStatic ("renreliaCheckCheating", handle);
	}

	private static string renreliaGetUniqueDeviceId() {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			return renreliaAndroidClass.CallStatic<string>("renreliaGetUniqueDeviceId");
	}

	private static string renreliaGetSystemLanguageCode()
	{
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			return renreliaAndroidClass.CallStatic<string>("renreliaGetSystemLanguageCode");
	}

	private static string renreliaGetCountryCode()
	{
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			return renreliaAndroidClass.CallStatic<string>("renreliaGetCountryCode");
	}

	private static string renreliaGetCarrierName()
	{
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			return renreliaAndroidClass.CallStatic<string>("renreliaGetCarrierName");
	}

	private static string renreliaGetCarrierCode()
	{
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			return renreliaAndroidClass.CallStatic<string>("renreliaGetCarrierCode");
	}

	/// <summary>
	/// Only the handle is sent; the resulting RENRELIAAgeRequirement must come back through the
	/// stored callback.
	/// </summary>
	private static void renreliaAlertViewWithAgeRequirement(int handle) {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			renreliaAndroidClass.CallStatic ("renreliaAlertViewWithAgeRequirement", handle);
	}

	private static void renreliaJogaWebView(int handle) {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			renreliaAndroidClass.CallStatic ("renreliaJogaWebView", handle);
	}

	private static void renreliaAlertViewWithToastTerms (int handle) {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			renreliaAndroidClass.CallStatic ("renreliaAlertViewWithToastTerms", handle);
	}

	private static void renreliaLoadAddressBookInfos (int handle) {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			renreliaAndroidClass.CallStatic ("renreliaLoadAddressBookInfos", handle);
	}

	private static void renreliaCheckHangameUserAuthValid(int handle) {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			renreliaAndroidClass.CallStatic ("renreliaCheckHangameUserAuthValid", handle);
	}

	private static string renreliaHangameUserAuthValidUrl()
	{
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			return renreliaAndroidClass.CallStatic<string>("renreliaHangameUserAuthValidUrl");
	}

	private static void renreliaCheckToastUserAuthValid(int handle) {
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			renreliaAndroidClass.CallStatic ("renreliaCheckToastUserAuthValid", handle);
	}

	/// <summary>
	/// certType is the enum ordinal from GetToastUserAuthValidUrl.
	/// </summary>
	private static string renreliaToastUserAuthValidUrl(int certType)
	{
		using (var renreliaAndroidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_UTIL_CLASS_NAME))
			return renreliaAndroidClass.CallStatic<string>("renreliaToastUserAuthValidUrl", certType);
	}
}
