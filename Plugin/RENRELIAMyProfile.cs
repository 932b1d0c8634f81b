using System;
using System.Collections;
using System.Collections.Generic;
using EVDANO.Renrelia;
using UnityEngine;

/// <summary>
/// 유저 본인의 프로필 정보입니다.
/// PRIVILIXUserProfile이 제공하는 모든 기능을 사용할 수 있습니다.
/// Image에 대해 setter, getter를 통해 사용자에게 제공하고
/// 그 외의 property에 대해서는 caching을 지원하지 않습니다.
/// 따라서, Async방식으로 getter를 제공하여 성능을 향상시켰습니다. 
/// </summary>
public class RENRELIAMyProfile : RENRELIAProfile
{
    private int myProfileNum;

    // Android class name for JNI.
    private RENRELIAAndroidManager androidClass;
	
    /// <summary>
    /// 내 프로필에 변경이 발생 했을 경우 받을 listener
    /// </summary>
    public interface RENRELIAChangeMyProfileListener
    {
        /// <summary>
        /// 내 프로필의 모든 속성을 GetSelfProfile 함수를 통해 요청합니다.
        /// </summary>
        void OnMyProfileAllPropertiesChange();

        /// <summary>
        /// 내 프로필의 닉네임이 변경 되었다.
        /// </summary>
        void OnMyProfileNicknameChange(string nickname);

        /// <summary>
        /// 내 프로필의 한마디가 변경 되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileTodayWordsChange(string todayWords);

        /// <summary>
        /// 내 프로필의 이미지가 변경되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileImageChange();

        /// <summary>
        /// 내 프로필의 연락처가 변경 되었을 경우 호출된다.
        /// </summary>
        void OnMyProfilePhoneNoChange(string phoneNo);

        /// <summary>
        /// 내 프로필의 생일이 변경 되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileBirthDateChange(int age);

        /// <summary>
        /// 내 프로필의 성별이 변경 되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileGenderChange(RENRELIADetailedProfile.RENRELIAGender gender);

        /// <summary>
        /// 내 프로필의 IdpID가 변경 되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileIdpIDChange();

        /// <summary>
        /// 내 프로필의 게임 유저 데이터가 변경되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileGameUserDataChange(string gameUserData);

        /// <summary>
        /// 내 프로필의 온라인 중 표시 여부가 변경되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileExposeOnlineChange(bool expose);

        /// <summary>
        /// 내 프로필의 나이 노출 여부가 변경되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileExposeAgeChange(bool expose);

        /// <summary>
        /// 내 프로필의 성별 노출 여부가 변경되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileExposeGenderChange(bool expose);

        /// <summary>
        /// 내 프로필의 IdpID 노출 여부가 변경되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileExposeIdpIDChange();

        /// <summary>
        /// 내 프로필의 연락처 업로드 여부가 변경되었을 경우 호출된다.
        /// </summary>
        void OnMyProfileUseAddressBookChange(bool use);
    }

    // <deprecated>
    /// <summary>
    /// 내 PRIVILIXProfile을 얻기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIALoadMyProfileCB
    {
        /// <summary>
        /// 내 프로필을 얻는 Interface
        /// </summary>
        /// <param name="myProfile">load 된 내 프로필</param>
        void OnMyProfileLoad(RENRELIAMyProfile myProfile, RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 프로필의 닉네임을 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAReportNicknameCB
    {
        /// <summary>
        /// 요청한 닉네임을 보고했을 때 호출됩니다.
        /// </summary>
        /// <param name="result">요청 처리 결과</param>
        void OnReport(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 프로필의 한마디 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAReportTodayWordsCB
    {
        /// <summary>
        /// 요청한 한마디를 보고했을 때 호출됩니다.
        /// </summary>
        /// <param name="result">요청 처리 결과</param>
        void OnReport(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 프로필의 이미지를 업로드하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAUploadProfileImageCB
    {
        /// <summary>
        /// 요청한 이미지를 저장소에 저장했을 때 호출됩니다.
        /// </summary>
        /// <param name="result">요청 처리 결과</param>
        void OnUpload(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 프로필의 이미지를 삭제하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIADeleteProfileImageCB
    {
        /// <summary>
        /// 요청한 이미지를 저장소에서 삭제했을 때 호출 됩니다.
        /// </summary>
        /// <param name="result">요청 처리 결과</param>
        void OnDelete(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 전화 번호를 요청하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIARequestCertificationNoCB
    {
        /// <summary>
        /// 인증번호를 요청했을 때 호출됩니다.
        /// </summary>
        /// <param name="result">요청 처리 결과</param>
        void OnReport(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 전화 번호를 등록하기 위해 필요한 callback. 
    /// </summary>
    public interface RENRELIAReportPhoneNoCB
    {
        /// <summary>
        /// 요청한 전화번호를 저장소에 보고했을 때 호출됩니다.
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnReport(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 프로필의 생일을 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAReportBirthDateCB
    {
        /// <summary>
        /// 요청한 생일을 보고했을 때 호출된다. resultCode가 TRANSACTION_SUCCESS일 경우 성공.
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnReport(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 프로필의 성별을 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAReportGenderCB
    {
        /// <summary>
        /// 요청한 성별을 보고했을 때 호출된다. resultCode가 TRANSACTION_SUCCESS일 경우 성공.
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnReport(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 프로필에 등록된 IdpID를 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAReportIdpIDCB
    {
        /// <summary>
        /// 요청한 IdpID를 보고했을 때 호출된다. resultCode가 TRANSACTION_SUCCESS일 경우 성공.
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnReport(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 프로필에 등록된 게임 유저 데이터를 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAReportGameUserDataCB
    {
        /// <summary>
        /// 요청한 게임 유저 데이터를 보고했을 때 호출되는 메서드<br/>
        /// resultCode가 TRANSACTION_SUCCESS일 경우 성공.
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnReport(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 온라인 상태에 대한 정보 노출 정책을 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAConfirmToExposeOnlineCB
    {
        /// <summary>
        /// 온라인 상태에 대한 정보 노출 정책을 변경에 대한 응답 처리.
        /// resultCode가 TRANSACTION_SUCCESS일 경우 성공.
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnConfirm(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 나이을 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAConfirmToExposeAgeCB
    {
        /// <summary>
        /// 나이을 변경하기 응답 처리.
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnConfirm(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 성별에 대한 정보를 노출 여부를 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAConfirmToExposeGenderCB
    {
        /// <summary>
        /// 성별에 대한 정보를 노출 여부에 대한 응답 처리
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnConfirm(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// IdpID에 대한 정보를 노출 여부를 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAConfirmToExposeIdpIDCB
    {
        /// <summary>
        /// IdpID에 대한 정보를 노출 여부에 대한 응답 처리
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnConfirm(RENRELIAResult result);
    }

    // <deprecated>
    /// <summary>
    /// 사용자 연락처 노출 여부를 변경하기 위해 필요한 callback.
    /// </summary>
    public interface RENRELIAConfirmToUseAddressbookCB
    {
        /// <summary>
        /// 사용자 연락처 노출 여부에 대한 응답 처리
        /// </summary>
        /// <param name="result">요청 처리 결과.<br/></param>
        void OnConfirm(RENRELIAResult result);
    }
    
	/// <summary>
	/// The same number goes to the base and into myProfileNum, which every instance call in this
	/// class sends to Java. This instance creates its own manager for "RenreliaUnityMyProfile".
	/// </summary>
	public RENRELIAMyProfile(int myProfileNum) : base(myProfileNum)
	{
		this.myProfileNum = myProfileNum;
		androidClass = new RENRELIAAndroidManager("RenreliaUnityMyProfile");
	}
	
    /// <summary>
    /// 로그인 된 자신의 프로필을 얻는 메서드. callback으로 프로필을 전달한다.
    /// </summary>
    public static void LoadMyProfile (RENRELIALoadMyProfileCB callback)
    {
        // 각 플랫폼 고유의 기능
        RENRELIALog.Debug ("Load my profile");
        
        // The handle exists only once the callback is registered, so registration must come first.
        // The handle is then passed to Java so the later response can be matched to this callback.
        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        // This method is static, so the wrapper it calls creates a temporary manager instead of
        // using an instance one.
        renreliaLoadMyProfile (jniHandle);
    }

    public void ReportNickname (string nickname, RENRELIAReportNicknameCB callback)
    {
        // 각 플랫폼 고유의 기능
        RENRELIALog.Debug ("Report nickname");

        // Same order as LoadMyProfile: register first, then send the handle. The nickname is
        // passed as given, with no check here for null or empty.
        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaReportNickname (myProfileNum, nickname, jniHandle);
    }


    /// <summary>
    /// 한마디를 보고하는 메서드. callback으로 응답을 전달한다.
    /// </summary>
    public void ReportTodayWords (string todayWords, RENRELIAReportTodayWordsCB callback)
    {
        // 각 플랫폼 고유의 기능
        RENRELIALog.Debug ("Report today words");

        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaReportTodayWords (myProfileNum, todayWords, jniHandle);
    }
    
   
    /// <summary>
    /// 본인 나이를 보고하는 메서드. callback으로 응답을 전달한다.
    /// </summary>
    public void ReportBirthDate (int year, int month, int day, RENRELIAReportBirthDateCB callback)
    {
        // 각 플랫폼 고유의 기능
        RENRELIALog.Debug ("Report birth date");

        // Year, month and day go to Java as separate ints, with no range check here.
        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaReportMyBirthDate (myProfileNum, year, month, day, jniHandle);
    }

    /// <summary>
    /// 본인 성별을 보고하는 메서드. callback으로 응답을 전달한다.
    /// </summary>
    public void ReportGender (RENRELIADetailedProfile.RENRELIAGender gender, RENRELIAReportGenderCB callback)
    {
        RENRELIALog.Debug ("Report gender");
        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        // Sent as the enum's int value (UNKNOWN 0, MALE 1, FEMALE 2), so the enum order must match
        // Java.
        renreliaReportMyGender (myProfileNum, (int)gender, jniHandle);
    }
    
    /// <summary>
    /// 본인 프로필 이미지를 보고하는 메서드.
    /// </summary>
    public void UploadProfileImage (RENRELIAUploadProfileImageCB callback)
    {
        // 각 플랫폼 고유의 기능
        RENRELIALog.Debug ("Upload profile image");

        // No image is passed from here. Only the profile number and the handle are sent.
        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaUploadMyProfileImage (myProfileNum, jniHandle);
    }
    
    /// <summary>
    /// 본인 프로필 이미지를 삭제하는 메서드. callback으로 응답을 전달한다.
    /// </summary>
    public void DeleteProfileImage (RENRELIADeleteProfileImageCB callback)
    {
        // 각 플랫폼 고유의 기능
        RENRELIALog.Debug ("Delete profile image");

        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaDeleteMyProfileImage (myProfileNum, jniHandle);
    }
        
	/// <summary>
	/// (Async)프로필 이미지를 얻는 메서드
	/// </summary>
	public void LoadMyProfileImage (Action<RENRELIAResult, Texture2D> callback)
	{
		RENRELIALog.Debug ("Load my profile image");
		// Runs as a coroutine on RENRELIAUnityPluginController.Instance, so that controller must
		// exist and stay active until the request finishes. The callback then runs on the main
		// thread during a frame update.
		RENRELIAUnityPluginController.Instance.StartCoroutine(RequestProfileImage(callback));
	}
	
	private IEnumerator RequestProfileImage (Action<RENRELIAResult, Texture2D> callback)
	{
		WWW imageRequest = new WWW(GetProfileImageURL(false));
		
		// Suspends until the download ends, whether it succeeded or failed.
		yield return imageRequest;
		
		RENRELIAResult result = null;
		// Success needs both a finished request and no error text. Success uses code 0 with no
		// message. Failure uses -1 and carries the WWW error.
		if (imageRequest.isDone && string.IsNullOrEmpty(imageRequest.error))
        {
			result = new RENRELIAResult(string.Empty, RENRELIAResult.RENRELIAResultCode.RENRELIA_RESULT_CODE_SUCCESS, 0, null);
		}
		else
        {
			result = new RENRELIAResult(imageRequest.error, RENRELIAResult.RENRELIAResultCode.RENRELIA_RESULT_CODE_ERROR, -1, "Failed to response profile image");
		}
		
		// The callback receives the texture in both cases, so callers should check the result
		// first. The texture is read here, before Dispose. Moving Dispose above this line would
		// release the request before its data is taken.
		callback(result, imageRequest.texture);
		imageRequest.Dispose();
	}

    /// <summary>
    /// 온라인상태를 노출 할 지 여부를 승인 또는 거부하는 메서드
    /// </summary>
    [Obsolete ("ConfirmToExposeOnline is deprecated.")]
    public void ConfirmToExposeOnline (bool confirm, RENRELIAConfirmToExposeOnlineCB callback)
    {
        RENRELIALog.Debug ("Confirm to expose online");

        // Same register-then-send order as the other report calls. The bool is sent to Java as
        // given.
        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaConfirmToExposeOnline (myProfileNum, confirm, jniHandle);
    }
    
    /// <summary>
    /// 본인 나이의 노출 여부를 설정하는 메서드. callback으로 응답을 전달한다.
    /// </summary>
    [Obsolete ("ConfirmToExposeAge is deprecated.")]
    public void ConfirmToExposeAge (bool confirm, RENRELIAConfirmToExposeAgeCB callback)
    {
        RENRELIALog.Debug ("Confirm to expose age");
        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaConfirmToExposeAge (myProfileNum, confirm, jniHandle);
    }

    /// <summary>
    /// 본인 성별의 노출 여부를 설정하는 메서드. callback으로 응답을 전달한다.
    /// </summary>
    [Obsolete ("ConfirmToExposeGender is deprecated.")]
    public void ConfirmToExposeGender (bool confirm, RENRELIAConfirmToExposeGenderCB callback)
    {
        RENRELIALog.Debug ("Confirm to expose gender");

        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaConfirmToExposeGender (myProfileNum, confirm, jniHandle);
    }

    /// <summary>
    /// 본인의 연락처에 대한 노출 여부를 설정하는 메서드. callback으로 응답을 전달한다.
    /// </summary>
    [Obsolete ("ConfirmToUseAddressbook is deprecated.")]
    public void ConfirmToUseAddressbook (bool confirm, RENRELIAConfirmToUseAddressbookCB callback)
    {
        RENRELIALog.Debug ("Confirm to use addressbook");
        
        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaConfirmToUseAddressbook (myProfileNum, confirm, jniHandle);
    }

    /// <summary>
    /// 내 프로필에 변경이 발생 했을 경우 받을 listener를 등록한다.
    /// RENRELIAChangeMyProfileListener 를 구현한 클래스를 등록해주어야 합니다. 내 프로필이 변경될 시 등록한 RENRELIAChangeMyProfileListener의 이벤트 메서드들이 호출됩니다.
    /// </summary>
    [Obsolete ("AddMyProfileChangeListener is deprecated.")]
    public static void AddMyProfileChangeListener (RENRELIAChangeMyProfileListener listener)
    {
        // Listeners go into a static collection shared across all profiles, so one added here
        // outlives this instance. This method does no duplicate check of its own.
        RENRELIAEventListener.sChangeMyProfileListenerSet.Add(listener);
    }

    /// <summary>
    /// 본인의 주소록이 저장되어 있는지 여부를 확인하는 메서드
    /// </summary>
    [Obsolete ("UseAddressBook is deprecated.")]
    public bool UseAddressBook()
    {
        // A synchronous Java call that returns the value Java holds for this profile number.
        return renreliaUseMyAddressBook(myProfileNum);
    }

    /// <summary>
    /// 본인 인증을 위해 본인의 전화번호를 인증번호를 요청하는 메서드.
    /// 인증번호 요청이 되면, 야간,주간 인증번호를 입력 할 수 있는 창이 나오고, 이것을 처리합니다.
    /// </summary>
    [Obsolete ("RequestCertificationNo is deprecated.")]
    public void RequestCertificationNo (string phoneNo, RENRELIARequestCertificationNoCB callback)
    {
        RENRELIALog.Debug ("Report certification no");

        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        // Sends the phone number as given. The outcome arrives through the callback. ReportPhoneNo
        // is meant to follow once the certification number is known.
        renreliaLoadMyCertificationNo (myProfileNum, phoneNo, jniHandle);
    }
    
    /// <summary>
    /// 본인의 전화번호를 보고하는 메서드.
    /// 본인 인증이 완료된 후, 전화번호를 서버에 보고하기 위해 호출합니다
    /// </summary>
    [Obsolete ("ReportPhoneNo is deprecated.")]
    public void ReportPhoneNo (int certificationNo, RENRELIAReportPhoneNoCB callback)
    {
        RENRELIALog.Debug ("Report phone no");
        
        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        // The certification number travels as an int, so leading zeros are not kept: "0123"
        // arrives as 123.
        renreliaReportMyPhoneNo (myProfileNum, certificationNo, jniHandle);
    }

    [Obsolete ("GetDrametorID is deprecated.")]
    public string GetDrametorID()
    {
        // The Java string passes through Util.GetSystemString before it is returned.
        return Util.GetSystemString(renreliaGetMyDrametorId(myProfileNum));
    }

    [Obsolete ("GetPhoneNo is deprecated.")]
    public string GetPhoneNo()
    {
        return Util.GetSystemString(renreliaGetMyPhoneNo(myProfileNum));
    }

    /// <summary>
    /// 프로필에 게임 유저 데이터를 저장할 경우 호출되는 메서드
    /// 
    /// renreliaReportGameUserData로 보고한 데이터는 서버에 해시화 되어 저장되므로,
    /// 게임쪽에서 빠져나가고 나서 다시 얻는 것은 불가능합니다.
    /// </summary>
    [Obsolete ("ReportGameUserData is deprecated.")]
    public void ReportGameUserData(string gameUserData, RENRELIAReportGameUserDataCB callback)
    {
        RENRELIALog.Debug ("Report game user data");

        int jniHandle = RENRELIACallbackHandler.RegisterCallback (callback);
        renreliaReportGameUserData (myProfileNum, gameUserData, jniHandle);
    }
    
    // <renrelia_external_method>
    private string renreliaGetMyDrametorId(int myProfileNum)
    {
        // Each wrapper's name string and argument order must match the Java static method.
        // Instance wrappers reuse androidClass.
        return androidClass.CallStatic<string>("renreliaGetMyDrametorId", myProfileNum);
    }

    // <renrelia_external_method>
    private bool renreliaUseMyAddressBook(int myProfileNum)
    {
        return androidClass.CallStatic<bool>("renreliaUseMyAddressBook", myProfileNum);
    }

    // <renrelia_external_method>
    private string renreliaGetMyPhoneNo(int myProfileNum)
    {
        return androidClass.CallStatic<string>("renreliaGetMyPhoneNo", myProfileNum);
    }
    
    // <renrelia_external_method>
    private static void renreliaLoadMyProfile(int handle)
    {
        // A manager is created for this one call and disposed by the using block.
        using(RENRELIAAndroidManager mAndroidClass = new RENRELIAAndroidManager("RenreliaUnityMyProfile"))
            // <android_response> _onMyProfileLoad 
            mAndroidClass.CallStatic("renreliaLoadMyProfile", handle);
    }

    // <renrelia_external_method>
    private void renreliaReportNickname(int myProfileNum, string nickname, int handle)
    {
        // <android_response> _onReportValidateResultNickname
        androidClass.CallStatic("renreliaReportNickname", myProfileNum, nickname, handle);
    }

    // <renrelia_external_method>
    private void renreliaReportTodayWords(int myProfileNum, string todayWords, int handle)
    {
        // <android_response> _onReportValidateResultTodayWords
        androidClass.CallStatic("renreliaReportTodayWords", myProfileNum, todayWords, handle);
    }

    // <renrelia_external_method>
    private void renreliaUploadMyProfileImage(int myProfileNum, int handle)
    {
        // <android_response> _onUploadMyProfileImage
        androidClass.CallStatic("renreliaUploadMyProfileImage", myProfileNum, handle);
    }


    // <renrelia_external_method>
    private void renreliaDeleteMyProfileImage(int myProfileNum, int handle)
    {
        // <android_response> _onDeleteMyProfileImage
        androidClass.CallStatic("renreliaDeleteMyProfileImage", myProfileNum, handle);
    }

    // <renrelia_external_method>
    /// <summary>
    /// 입력한 연락처로 본인 인증에 필요한 인증번호를 요청하는 메서드.
    /// </summary>
    private void renreliaLoadMyCertificationNo (int myProfileNum, string phoneNo, int handle)
    {
        // <android_response> _onLoadCertificationNo
        androidClass.CallStatic("renreliaLoadMyCertificationNo", myProfileNum, phoneNo, handle);
    }

    // <renrelia_external_method>
    private void renreliaReportMyPhoneNo (int myProfileNum, int certificationNo, int handle)
    {
        // <android_response> _onReportValidateResultPhoneNo
        androidClass.CallStatic("renreliaReportMyPhoneNo", myProfileNum, certificationNo, handle);
    }
    
    // <renrelia_external_method>
    private void renreliaReportMyBirthDate(int myProfileNum, int year, int month, int day, int handle)
    {
        // <android_response> _onReportValidateResultBirthDate
        androidClass.CallStatic("renreliaReportMyBirthDate", myProfileNum, year, month, day, handle);
    }

    // <renrelia_external_method>
    private void renreliaReportMyGender(int myProfileNum, int gender, int handle)
    {
        // <android_response> _onReportValidateResultGender
        androidClass.CallStatic("renreliaReportMyGender", myProfileNum, gender, handle);
    }

    // <renrelia_external_method>
    private void renreliaReportGameUserData(int myProfileNum, string gameUserData, int handle)
    {
        // <android_response> _onReportValidateResultGameUserData
        androidClass.CallStatic("renreliaReportGameUserData", myProfileNum, gameUserData, handle);
    }

    // <renrelia_external_method>
    private void renreliaConfirmToExposeOnline(int myProfileNum, bool confirm, int handle)
    {
        // <android_response> _onConfrimToExposeOnline
        androidClass.CallStatic("renreliaConfirmToExposeOnline", myProfileNum, confirm, handle);
    }

    // <renrelia_external_method>
    private void renreliaConfirmToExposeAge(int myProfileNum, bool confirm, int handle)
    {
        // <android_response> _onConfirmToExposeAge
        androidClass.CallStatic("renreliaConfirmToExposeAge", myProfileNum, confirm, handle);
    }

    // <renrelia_external_method>
    private void renreliaConfirmToExposeGender(int myProfileNum, bool confirm, int handle)
    {
        // <android_response> _onConfirmToExposeGender
        androidClass.CallStatic("renreliaConfirmToExposeGender", myProfileNum, confirm, handle);
    }

    // <renrelia_external_method>
    private void renreliaConfirmToUseAddressbook(int myProfileNum, bool confirm, int handle)
    {
        // <android_response> _onConfirmToUseAddressbook
        androidClass.CallStatic("renreliaConfirmToUseAddressbook", myProfileNum, confirm, handle);
    }
}
