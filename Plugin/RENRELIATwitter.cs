/*
 * Groups the callback interfaces for Twitter calls. Each has one method taking a RENRELIAResult;
 * some also take a user name, a friend list or friend details.
 */
using System.Collections.Generic;

public class RENRELIATwitter {
	public interface RENRELIATwitterLoginCB {
		void OnLogin(RENRELIAResult result);
	}

	public interface RENRELIATwitterLogoutCB {
		void OnLogout(RENRELIAResult result);
	}

	public interface RENRELIATwitterVerifyAuthenticationCB {
		void OnAuthenticationVerify(RENRELIAResult result);
	}

	/// <summary>
	/// Six feed callbacks share OnFeed(RENRELIAResult), so a single method in a class that
	/// implements several of them cannot tell them apart.
	/// </summary>
	public interface RENRELIATwitterFeedCB {
		void OnFeed(RENRELIAResult result);
	}

	public interface RENRELIATwitterFeedScreenShotCB {
		void OnFeed(RENRELIAResult result);
	}

	public interface RENRELIATwitterFeedImageCB {
		void OnFeed(RENRELIAResult result);
	}

	public interface RENRELIATwitterFeedByUICB {
		void OnFeed(RENRELIAResult result);
	}

	public interface RENRELIATwitterFeedScreenShotByUICB {
		void OnFeed(RENRELIAResult result);
	}

	public interface RENRELIATwitterFeedImageByUICB {
		void OnFeed(RENRELIAResult result);
	}

	public interface RENRELIATwitterRequestUserNameCB {
		void OnUserNameReceive(string userName, RENRELIAResult result);
	}

	public interface RENRELIATwitterRequestFriendListCB {
		void OnFriendListReceive(List<long> friendList, RENRELIAResult result);
	}

	public interface RENRELIATwitterRequestFriendInfosCB {
		void OnFriendInfosReceive(List<long> memberNos, List<string> userNames, List<string> imageUrls, RENRELIAResult result);
	}
}
