using UnityEngine;
using System;
using EVDANO.Renrelia;

/**
 * @if ENGLISH
 * @brief RENRELIA Uri class
 * @else
 * @brief RENRELIA Uri를 표현하는 class
 */
public class RENRELIAUiUri : IDisposable {
	/// <summary>
	/// Number of the native Uri object. Every method passes this number to Java instead of the
	/// managed object.
	/// </summary>
	public int uiUriNum;

	/// <summary>
	/// Kept for the object's lifetime so the parameter calls reuse one Java class handle. Released
	/// in Dispose.
	/// </summary>
	private RENRELIAAndroidManager androidClass;

	/// <summary>
	/// Only stores the number; the native object must already exist.
	/// </summary>
	public RENRELIAUiUri (int uiUriNum) {
		this.uiUriNum = uiUriNum;

		// Opened once per instance, so every undisposed Uri keeps a Java class reference alive.
		androidClass = new RENRELIAAndroidManager (RENRELIAAndroidManager.RENRELIA_UI_CLASS_NAME);
	}

	/// <summary>
	/// Releases the native object first, then the Java handle. Afterwards uiUriNum refers to a
	/// released object and none of the methods below may be called.
	/// </summary>
	public void Dispose () {
		NativePluginManager.ReleaseObject (uiUriNum);
		androidClass.Dispose ();
	}

	/**
	 * @if ENGLISH
	 * @brief Gets the action of this Uri
	 * @return action string
	 * @else
	 * @brief Uri의 action을 얻는다.
	 * @return action 문자열
	 */
	public string GetAction () {
		return Util.GetSystemString (renreliaUiUriAction (uiUriNum));
	}

	/**
	 * @if ENGLISH
	 * @brief Checks whether the Uri contains the parameter
	 * @param key parameter key
	 * @return whether the parameter exists
	 * @else
	 * @brief Uri에 파라미터가 있는지 확인한다.
	 * @param key 파라미터 Key
	 * @return 파라미터 존재 여부
	 */
	public bool ContainsParameter (string key) {
		// The key goes to Java unchanged, with no check here. Use the RENRELIAUiUriParameterKey
		// constants.
		return renreliaUiContainUriParameter (uiUriNum, key);
	}

	/**
	 * @if ENGLISH
	 * @brief Gets the value of the parameter
	 * @param key parameter key
	 * @return parameter value
	 * @else
	 * @brief 파라미터 값을 얻는다.
	 * @param key 파라미터 Key
	 * @return 파라미터 값
	 */
	public string GetParameter (string key) {
		return Util.GetSystemString (renreliaUiGetUriParameter (uiUriNum, key));
	}

	/**
	 * @if ENGLISH
	 * @brief Sets the value of the parameter
	 * @param key parameter key
	 * @param val parameter value
	 * @else
	 * @brief 파라미터 값을 설정한다.
	 * @param key 파라미터 Key
	 * @param val 파라미터 값
	 */
	public void SetParameter (string key, string val) {
		// Every value is a string. Flags take RENRELIAUiUriParameterValue.TRUE or FALSE, and
		// numbers such as a member number must be converted to text before the call.
		renreliaUiSetUriParameter (uiUriNum, key, val);
	}

	/// <summary>
	/// The helpers take uiUriNum as a parameter, but this class only ever passes its own field.
	/// </summary>
	private string renreliaUiUriAction (int uiUriNum) {
		return androidClass.CallStatic<string> ("renreliaUiUriAction", uiUriNum);
	}

	private bool renreliaUiContainUriParameter (int uiUriNum, string key) {
		return androidClass.CallStatic<bool> ("renreliaUiContainUriParameter", uiUriNum, key);
	}

	private string renreliaUiGetUriParameter (int uiUriNum, string key) {
		return androidClass.CallStatic<string> ("renreliaUiGetUriParameter", uiUriNum, key);
	}

	private void renreliaUiSetUriParameter (int uiUriNum, string key, string val) {
		androidClass.CallStatic ("renreliaUiSetUriParameter", uiUriNum, key, val);
	}

	/**
	 * @if ENGLISH
	 * @brief Get the action name of RENRELIAUri
	 * @retval "profile.myprofile" Uri corresponding to the My Profile screen.
	 * @retval "profile.userprofile" Uri corresponding to the Profile screen for a given user identified by the member number.
	 * @retval "achievement.list" Uri corresponding to the list screen from Achievement.
	 * @retval "achievement.vs" Uri corresponding to the screen comparing the achievements made by one selected user to the ones made by one targeted user in the list.
	 * @retval "ranking.list" Uri corresponding to the list screen from Ranking.
	 * @retval "ranking.vs" Uri corresponding to the screen comparing the rankings achieved by one selected user to the ones made by one targeted user in the list.
	 * @retval "ranking.detail" Uri corresponding to the detailed screen from Ranking.
	 * @retval "profile.recentplayedgamelist" Uri corresponding to the list of games that a user has played in the last six months.
	 * @retval "profile.myprofile.detail" Uri corresponding to the My Profile screen.
	 * @retval "profile.myprofile.setting.nickname" Uri corresponding to the screen for modifying the nickname.
	 * @retval "profile.myprofile.setting.todaywords" Uri corresponding to the screen for modifying the daily presentation of the user.
	 * @retval "profile.myprofile.setting.privacy" Uri corresponding to the screen for modifying the personal information settings.
	 * @retval "profile.myprofile.accountinfo" Uri corresponding to the screen with the account information.
	 * @retval "profile.myprofile.accountinfo.reset" Uri corresponding to the screen for resetting the account.
	 * @retval "profile.myprofile.agreement.usecontacts" Uri corresponding to the screen for accepting terms and services, which is required for using a phone number for authentication.
	 * @retval "social.followinglist" Uri corresponding to the list of friends followed by a certain user.
	 * @retval "social.blockinglist" Uri corresponding to the list of friends blocked by a certain user.
	 * @retval "social.follow" Uri corresponding to the follow/unfollow screen of a user identified by the member number.
	 * @retval "social.block" Uri corresponding to the block screen of a user identified by the member number.
	 * @retval "message.list" Uri corresponding to the list of received messages. If the game is authenticated by the RENRELIA authentication module, the list includes the messages sent through the game module and the module together.
	 * @retval "gameplus" Uri corresponding to the Link Games screen
	 * @retval "supports.cscenter" Uri corresponding to the Customer Support Center screen
	 * @retval "supports.notice" Uri corresponding to the Notice screen
	 * @retval "supports.faq" Uri corresponding to the FAQ screen
	 * @retval "supports.terms.privacy" Uri corresponding to the Privacy Policy screen
	 * @retval "supports.terms.use" Uri corresponding to the Terms and Conditions screen
	 * @retval "supports.terms.hangame" Uri corresponding to the Hangame Terms and Conditions screen
	 * @retval "supports.terms.punish" Uri corresponding to the Punishment Guidelines screen
	 * @retval "supports.toast.event" Uri corresponding to the Toast's Features and Events screen
	 * @retval "webview" Uri corresponding to the WebView screen for embedded Javascript
	 * @else
	 * @brief RENRELIA Uri를 얻는다.
	 * @retval "profile.myprofile" My Profile 화면으로 이동할 수 있는 Uri
	 * @retval "profile.userprofile" 특정 멤버번호에 해당하는 사용자의 Profile 화면으로 이동할 수 있는 Uri
	 * @retval "achievement.list" Achievements 리스트 화면으로 이동할 수 있는 Uri
	 * @retval "achievement.vs" Achievements 리스트에서 선택한 User와 targetUser와의 비교 화면으로 이동할 수 있는 Uri
	 * @retval "ranking.list" Ranking 리스트 화면으로 이동할 수 있는 Uri
	 * @retval "ranking.vs" Ranking 리스트에서 선택한 User와 targetUser와의 비교 화면으로 이동 할 수 있는 Uri
	 * @retval "ranking.detail" Ranking Detail 화면으로 이동할 수 있는 Uri
	 * @retval "profile.recentplayedgamelist" 최근 6개월간 플레이한 게임 리스트로 이동 할 수 있는 Uri
	 * @retval "profile.myprofile.detail" My Profile 화면으로 이동하는 Uri
	 * @retval "profile.myprofile.setting.nickname" 닉네임 수정 화면으로 이동하는 Uri
	 * @retval "profile.myprofile.setting.todaywords" 오늘의 한마디 수정 화면으로 이동하는 Uri
	 * @retval "profile.myprofile.setting.privacy" 개인정보 설정 변경 화면으로 이동하는 Uri
	 * @retval "profile.myprofile.accountinfo" 계정정보 화면으로 이동하는 Uri
	 * @retval "profile.myprofile.accountinfo.reset" 계정초기화 화면으로 이동하는 Uri
	 * @retval "profile.myprofile.agreement.usecontacts" 사용이력이 있는 연락처 사용을 위한 약관
	 * @retval "social.followinglist" 특정 유저가 팔로우한 친구 리스트로 이동 할 수 있는 Uri
	 * @retval "social.blockinglist" 특정 유저가 차단한 팔로우한 친구 리스트로 이동 할 수 있는 Uri
	 * @retval "social.follow" 멤버번호에 해당하는 사용자의 팔로우/ 언팔로우 화면으로 이동 할 수 있는 Uri
	 * @retval "social.block" 멤버번호에 해당하는 사용자의 차단 화면으로 이동 할 수 있는 Uri
	 * @retval "message.list" 수신한 메시지 리스트로 이동할 수 있는 Uri: 인증모듈을 사용하는 게임의 경우, 게임에서 보낸 메시지 리스트와 모듈에서 보낸 메시지를 구분하여 조회할 수 있다.
	 * @retval "gameplus"	Link Games 화면으로 이동할 수 있는 Uri
	 * @retval "supports.cscenter"	고객센터 화면으로 이동할 수 있는 Uri
	 * @retval "supports.notice"	공지사항 화면으로 이동할 수 있는 Uri
	 * @retval "supports.faq"	자주묻는질문(FAQ) 화면으로 이동할 수 있는 Uri
	 * @retval "supports.terms.privacy"	개인정보 처리방침 화면으로 이동할 수 있는 Uri
	 * @retval "supports.terms.use"	이용약관 화면으로 이동할 수 있는 Uri
	 * @retval "supports.terms.hangame"	통합계정 약관 화면으로 이동할 수 있는 Uri
	 * @retval "supports.terms.punish"	벌점제도 화면으로 이동할 수 있는 Uri
	 * @retval "supports.toast.event"	토스트 기능 및 이벤트 화면으로 이동할 수 있는 Uri
	 * @retval "webview"	자바스크립트가 내장된 웹뷰 화면으로 이동할 수 있는 Uri
	 * @endif
	 */
	public class RENRELIAUiUriAction {
		/// <summary>
		/// Plain string constants, so they can be compared with the result of GetAction() using
		/// ordinary string equality.
		/// </summary>
		public const string PROFILE_MYPROFILE = "profile.myprofile";
		
		/**
		 * @if ENGLISH
		 * @brief a user's profile (must include member number)
		 * @else
		 * @brief 타유저 프로필 (멤버번호 포함 필요)
		 */
		public const string PROFILE_USERPROFILE = "profile.userprofile";
		
		/**
		 * @if ENGLISH
		 * @brief My Profile detail screen
		 * @else
		 * @brief My Profile 상세 화면
		 */
		public const string PROFILE_MYPROFILE_DETAIL = "profile.myprofile.detail";
		
		/**
		 * @if ENGLISH
		 * @brief user profile detail screen (must include member number)
		 * @else
		 * @brief User Profile 상세 화면 (멤버번호 포함 필요)
		 */
		public const string PROFILE_USERPROFILE_DETAIL = "profile.userprofile.detail";
		
		/**
		 * @if ENGLISH
		 * @brief Nickname setting or change screen
		 * @else
		 * @brief Nickname 설정 및 변경 화면
		 */
		public const string PROFILE_MYPROFILE_SETTING_NICKNAME = "profile.myprofile.setting.nickname";
		
		/**
		 * @if ENGLISH
		 * @brief Today's word setting or change screen
		 * @else
		 * @brief Today's word 설정 및 변경 화면
		 */
		public const string PROFILE_MYPROFILE_SETTING_TODAYWORDS = "profile.myprofile.setting.todaywords";
		
		/**
		 * @if ENGLISH
		 * @brief personal information setting change screen
		 * @else
		 * @brief 개인정보 설정 변경 화면
		 */
		public const string PROFILE_MYPROFILE_SETTING_PRIVACY = "profile.myprofile.setting.privacy";
		
		/**
		 * @if ENGLISH
		 * @brief account info screen
		 * @else
		 * @brief 계정정보 화면
		 */
		public const string PROFILE_MYPROFILE_ACCOUNTINFO = "profile.myprofile.accountinfo";
		
		/**
		 * @if ENGLISH
		 * @brief account reset screen
		 * @else
		 * @brief 계정초기화 화면
		 */
		public const string PROFILE_MYPROFILE_ACCOUNTINFO_RESET = "profile.myprofile.accountinfo.reset";
		
		/**
		 * @if ENGLISH
		 * @brief Address Book agreement pop-up
		 * @else
		 * @brief 주소록 동의 팝업
		 */
		public const string PROFILE_MYPROFILE_AGREEMENT_USECONTACTS = "profile.myprofile.agreement.usecontacts";
		
		/**
		 * @if ENGLISH
		 * @brief My game achievements screen
		 * @else
		 * @brief 내 게임 업적 화면
		 */
		public const string ACHIEVEMENT_LIST = "achievement.list";
		
		/**
		 * @if ENGLISH
		 * @brief game achievement comparison screen
		 * @else
		 * @brief 게임 업적 비교 화면
		 */
		public const string ACHIEVEMENT_VS = "achievement.vs";
		
		/**
		 * @if ENGLISH
		 * @brief game ranking list screen
		 * @else
		 * @brief 게임별 랭킹 리스트 화면
		 */
		public const string RANKING_LIST = "ranking.list";
		
		/**
		 * @if ENGLISH
		 * @brief game ranking comparison screen
		 * @else
		 * @brief 게임 랭킹 비교 화면
		 */
		public const string RANKING_VS = "ranking.vs";
		
		/**
		 * @if ENGLISH
		 * @brief game ranking detail screen
		 * @else
		 * @brief 게임 랭킹 상세 화면
		 */
		public const string RANKING_DETAIL = "ranking.detail";
		
		/**
		 * @if ENGLISH
		 * @brief lastest game played screen
		 * @else
		 * @brief 내가 최근에 플레이한 게임 화면
		 */
		public const string PROFILE_RECENTPLAYEDGAMELIST = "profile.recentplayedgamelist";
		
		/**
		 * @if ENGLISH
		 * @brief followed friends list screen
		 * @else
		 * @brief 내가 팔로우하는 친구 리스트 화면
		 */
		public const string SOCIAL_FOLLOWINGLIST = "social.followinglist";
		
		/**
		 * @if ENGLISH
		 * @brief blocked friends list screen
		 * @else
		 * @brief 내가 차단한 친구 리스트 화면
		 */
		public const string SOCIAL_BLOCKINGLIST = "social.blockinglist";
		
		/**
		 * @if ENGLISH
		 * @brief follow/ unfollow user screen
		 * @else
		 * @brief 팔로우/ 언팔로우 화면
		 */
		public const string SOCIAL_FOLLOW = "social.follow";
		
		/**
		 * @if ENGLISH
		 * @brief block user screen
		 * @else
		 * @brief 차단 화면
		 */
		public const string SOCIAL_BLOCK = "social.block";
		
		/**
		 * @if ENGLISH
		 * @brief received message list
		 * @else
		 * @brief 수신한 메시지 리스트
		 */
		public const string MESSAGE_LIST = "message.list";
		
		/**
		 * @if ENGLISH
		 * @brief Link Games screen
		 * @else
		 * @brief 링크 게임 화면
		 */
		public const string GAMEPLUS = "gameplus";
		
		/**
		 * @if ENGLISH
		 * @brief Customer Support Center screen
		 * @else
		 * @brief 고객센터 화면
		 */
		public const string SUPPORTS_CSCENTER = "supports.cscenter";
		
		/**
		 * @if ENGLISH
		 * @brief Notice screen
		 * @else
		 * @brief 공지사항 화면
		 */
		public const string SUPPORTS_NOTICE = "supports.notice";
		
		/**
		 * @if ENGLISH
		 * @brief FAQ screen
		 * @else
		 * @brief 자주묻는질문(FAQ) 화면
		 */
		public const string SUPPORTS_FAQ = "supports.faq";
		
		/**
		 * @if ENGLISH
		 * @brief Privacy Policy screen
		 * @else
		 * @brief 개인정보 처리방침 화면
		 */
		public const string SUPPORTS_TERMS_PRIVACY = "supports.terms.privacy";
		
		/**
		 * @if ENGLISH
		 * @brief Terms and Conditions screen
		 * @else
		 * @brief 이용약관 화면
		 */
		public const string SUPPORTS_TERMS_USE = "supports.terms.use";

		/**
		 * @if ENGLISH
		 * @brief Hangame Terms and Conditions screen
		 * @else
		 * @brief 통합계정 약관 화면
		 */
		public const string SUPPORTS_TERMS_HANGAME = "supports.terms.hangame";

		/**
		 * @if ENGLISH
		 * @brief Punishment Guidelines screen
		 * @else
		 * @brief 벌점제도 화면
		 */
		public const string SUPPORTS_TERMS_PUNISH = "supports.terms.punish";

		/**
		 * @if ENGLISH
		 * @brief Toast's Features and Events screen
		 * @else
		 * @brief 토스트만의 기능과 이벤트 화면
		 */
		public const string SUPPORTS_TOAST_EVENT = "supports.toast.event";
		
		/**
		 * @if ENGLISH
		 * @brief WebView screen for embedded Javascript
		 * @else
		 * @brief javascript가 탑재된 웹뷰 화면
		 */
		public const string WEBVIEW = "webview";
	}

	/**
	 * @if ENGLISH
	 * @brief Category of the Uri
	 * @else
	 * @brief Uri의 카테고리
	 */
	public class RENRELIAUiUriParameterKey {
		/**
		 * @if ENGLISH
		 * @brief true: display the Top Bar, false: hide the Top Bar
		 * @else
		 * @brief true: TopBar 출력, false: TopBar 미출력
		 */
		public const string TOPBAR_SHOW = "_topbarShow";
		
		/**
		 * @if ENGLISH
		 * @brief true: display the GNB Bar, false: hide the GNB Bar
		 * @else
		 * @brief true: GNB Bar 출력, false: GNB Bar 미출력
		 */
		public const string GNB_SHOW = "_gnbShow";
		
		/**
		 * @if ENGLISH
		 * @brief Specify the title of the Top Bar (this is just a string you can use for a developing purpose without any other technical meaning.)
		 * @else
		 * @brief Top Bar 의 Title 을 적어준다. (기술적으로 특별히 의미 없는 string으로 개발자가 사용할 수 있다.)
		 */
		public const string TITLE = "_title";
		
		/**
		 * @if ENGLISH
		 * @brief Specify the orientation (values available: "portrait", "landscape", "both".)
		 * @else
		 * @brief 화면 방향을 설정한다. ( 옵션은 portrait 세로형, landscape 가로형, both 가로형 세로형 둘다 )
		 */
		public const string ORIENTATION = "_orientation";
		
		/**
		 * @if ENGLISH
		 * @brief The member number of the user
		 * @else
		 * @brief 사용자의 멤버번호(마이 프로필)
		 */
		public const string MEMBER_NO = "memberNo";
		
		/**
		 * @if ENGLISH
		 * @brief The member number of the selected user
		 * @else
		 * @brief 선택한 사용자의 멤버번호
		 */
		public const string OWNER_MEMBER_NO = "ownermemberNo";
		
		/**
		 * @if ENGLISH
		 * @brief The member number of the user to compare one's own record to
		 * @else
		 * @brief 비교 대상의 멤버번호
		 */
		public const string OPPONENT_MEMBER_NO = "opponentmemberNo";
		
		/**
		 * @if ENGLISH
		 * @brief The game number
		 * @else
		 * @brief 게임 번호
		 */
		public const string GAME_NO = "gameNo";
		
		/**
		 * @if ENGLISH
		 * @brief Ranking factor
		 * @else
		 * @brief 랭킹 Factor
		 */
		public const string RANKING_FACTOR = "rankingFactor";
		
		/**
		 * @if ENGLISH
		 * @brief User's profile image URL
		 * @else
		 * @brief 사용자의 프로필 이미지 URL
		 */
		public const string IMAGE_URL = "imageUrl";
		
		/**
		 * @if ENGLISH
		 * @brief user's phone number (encoded string)
		 * @else
		 * @brief 사용자의 전화번호(인코딩된 문자열)
		 */
		public const string PHONE_NO = "phoneNo";
		
		/**
		 * @if ENGLISH
		 * @brief user's email id
		 * @else
		 * @brief email 주소
		 */
		public const string EMAIL_ADDRESS = "email";
		
		/**
		 * @if ENGLISH
		 * @brief true: enable backspace, false: disable backspace
		 * @else
		 * @brief true: backspace 활성화, false: backspace 비활성화
		 */
		public const string BACK_BUTTON = "_backbutton";
		
		/**
		 * @if ENGLISH
		 * @brief true: show the previously used histories in the form of an iframe in the Web UI
		 * @else
		 * @brief true: 웹 UI를 iframe 형태로 제작해서 이전에 사용하던 히스토리를 보여주도록 한다
		 */
		public const string HISTORY = "_history";
		
		/**
		 * @if ENGLISH
		 * @brief true: support Javascript / false: support Native API
		 * @else
		 * @brief true: Javascript 지원 / false: Native API 지원
		 */
		public const string USE_WEB_CLIENT = "_usewebclient";
		
		/**
		 * @if ENGLISH
		 * @brief URL for embedded Native API-compatible Javascript (vaildated only for URIs with the value of "webview" for their "action" key value)
		 * @else
		 * @brief Native API를 지원하는 Javascript를 내장한 URL (단, action Key 값이 webview일 때만 유효함 )
		 */
		public const string WEB_URL = "weburl";
		
		public const string HANGAME_ID = "hangameId";
	}

	/**
	 * @if ENGLISH
	 * @brief Values for Uri parameter
	 * @else
	 * @brief Uri 파라미터 Key에 대한 Values
	 */
	public class RENRELIAUiUriParameterValue {
		/**
		 * @if ENGLISH
		 * @brief "true" value
		 * @else
		 * @brief "true" 값
		 */
		public const string TRUE = "true";
		
		/**
		 * @if ENGLISH
		 * @brief "false" value
		 * @else
		 * @brief "false" 값
		 */
		public const string FALSE = "false";
		
		/**
		 * @if ENGLISH
		 * @brief 세로형 화면
		 * @else
		 * @brief 세로형 화면
		 */
		public const string ORIENTATION_PORTRAIT = "portrait";
		
		/**
		 * @if ENGLISH
		 * @brief 가로형 화면
		 * @else
		 * @brief 가로형 화면
		 */
		public const string ORIENTATION_LANDSCAPE = "landscape";
		
		/**
		 * @if ENGLISH
		 * @brief Auto
		 * @else
		 * @brief Auto
		 */
		public const string ORIENTATION_BOTH = "both";
	}
}
