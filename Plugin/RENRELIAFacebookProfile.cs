/*
 * Reads a Facebook profile's ID and member number from the native layer by the profile's number,
 * opening and disposing a class handle on each call.
 */
using EVDANO.Renrelia;

public class RENRELIAFacebookProfile {
	private int facebookProfileNum;

	public RENRELIAFacebookProfile(int facebookProfileNum) {
		this.facebookProfileNum = facebookProfileNum;
	}

	/// <summary>
	/// A null ID from the native layer comes back as an empty string.
	/// </summary>
	public string GetFacebookId() {
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_FB_CLASS_NAME))
			return Util.GetSystemString(androidClass.CallStatic<string>("renreliaGetFacebookId", facebookProfileNum));
	}

	public long GetMemberNo() {
		using (RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager(RENRELIAAndroidManager.RENRELIA_FB_CLASS_NAME))
			return androidClass.CallStatic<long>("renreliaGetMemberNo", facebookProfileNum);
	}
}
