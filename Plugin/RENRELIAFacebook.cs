/*
 * Groups the callback interfaces for Facebook calls. Each has one method, and every one receives a
 * RENRELIAResult; some also receive a user name or a profile list.
 */
using System.Collections.Generic;

public class RENRELIAFacebook {
	public interface RENRELIAFacebookLoginCB {
		void OnLogin(RENRELIAResult result);
	}

	public interface RENRELIAFacebookLogoutCB {
		void OnLogout(RENRELIAResult result);
	}

	public interface RENRELIAFacebookVerifyAuthenticationCB {
		void OnAuthenticationVerify(RENRELIAResult result);
	}

	public interface RENRELIAFacebookFeedCB {
		void OnFeed(RENRELIAResult result);
	}

	/// <summary>
	/// This has the same method as the other two image-upload callbacks, so a class that implements
	/// several of them serves all of them through one OnImageUpload.
	/// </summary>
	public interface RENRELIAFacebookUploadScreenShotCB {
		void OnImageUpload(RENRELIAResult result);
	}

	public interface RENRELIAFacebookUploadImageCB {
		void OnImageUpload(RENRELIAResult result);
	}

	public interface RENRELIAFacebookFeedByUICB {
		void OnFeed(RENRELIAResult result);
	}

	public interface RENRELIAFacebookUploadScreenShotByUICB {
		void OnImageUpload(RENRELIAResult result);
	}

	public interface RENRELIAFacebookUploadImageByUICB {
		void OnImageUpload(RENRELIAResult result);
	}

	public interface RENRELIAFacebookRequestUserNameCB {
		void OnUserNameReceive(string userName, RENRELIAResult result);
	}

	/// <summary>
	/// Each profile carries a native number, which its getters pass back to the native layer.
	/// </summary>
	public interface RENRELIAFacebookQueryRENRELIAMemberNosCB {
		void OnRENRELIAMemberNosReceive(List<RENRELIAFacebookProfile> profiles, RENRELIAResult result);
	}

	public interface RENRELIAFacebookSendAppRequestCB {
		void OnAppRequestSend(RENRELIAResult result);
	}
}
