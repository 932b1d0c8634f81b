/*
 * Wraps one member profile that lives on the native side and is identified only by the integer
 * number given to the constructor. Each instance getter forwards that number to a same-named
 * static method through the RENRELIAAndroidManager built for "RenreliaUnityProfile", and string
 * results pass through Util.GetSystemString. The static loaders copy member numbers into a long[]
 * and give the native side the integer handle from RENRELIACallbackHandler.RegisterCallback, not
 * the callback object. Dispose releases the number through NativePluginManager and then disposes
 * the manager that the instance getters rely on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using EVDANO.Renrelia;

//==========================================================
// 프로필 번들


// 멤버 프로필 정보
public class RENRELIAProfile :  IDisposable
{
    // 멤버 프로필 넘버
    protected int profileNum;
    
    // 네이티브 클래스.
    private RENRELIAAndroidManager androidClass;

    // 생성자, 멤버 프로필 넘버를 받는다.
    public RENRELIAProfile(int profileNum)
    {
        // The number is the only link to the native profile; it is stored unchanged and passed to
        // every instance binding below.
        this.profileNum = profileNum;
        
        // Each instance keeps its own manager for as long as it lives; static members cannot reach
        // this field and build a temporary manager instead.
        androidClass = new RENRELIAAndroidManager("RenreliaUnityProfile");
    }
    
    // 네이티브 리소스 해제
    public void Dispose()
    {
        // The native object is released by number through NativePluginManager, and after that the
        // manager created in the constructor is disposed.
        NativePluginManager.ReleaseObject(profileNum);
        
        androidClass.Dispose();
    }
    
    // 멤버넘버를 반환
    // retrun : 멤버넘버
    public long GetMemberNo()
    {
        return this.renreliaGetProfileMemberNo(this.profileNum);
    }
    
    // 닉네임을 반환
    public string GetNickname()
    {        
        return Util.GetSystemString(this.renreliaGetNickname(this.profileNum));
    }
    
    // 대표 프로필 이미지 URL을 반환
    public string GetProfileImageURL(bool isThumbnail)
    {
        return Util.GetSystemString(this.renreliaGetProfileImageUrl(this.profileNum, isThumbnail));
    }
    
    // 사용자가 유효한 지
    public bool IsValid()
    {        
        return this.renreliaIsValidUser(this.profileNum);
    }
    
    // 온라인 정보 노출 사용자 인지
    public bool IsOnlineExposed()
    {        
        return this.renreliaIsOnlineExposed(this.profileNum);
    }
    
    // 로그인한 날짜를 반환
    public DateTime GetLastLoginDate()
    {
        string loginDateStr = Util.GetSystemString(this.renreliaGetLastLoginDate(this.profileNum));
        // The native string must be exactly fourteen digits: four for the year, then two each for
        // month, day, hour, minute and second. Any other shape, including an empty string, makes
        // ParseExact throw FormatException, and the null provider means the current culture is
        // used.
        return DateTime.ParseExact(loginDateStr, "yyyyMMddHHmmss", null);
    }

    // 상세 프로필을 반환
    public RENRELIADetailedProfile GetDetailedProfile()
    {
        // A negative number yields null, so -1 returns null while 5 becomes a new
        // RENRELIADetailedProfile wrapping 5; zero counts as valid.
        int detailProfileNum = this.renreliaGetDetailedProfile(this.profileNum);
        
        if(detailProfileNum < 0){
            return null;
        }
        
        return new RENRELIADetailedProfile(detailProfileNum);
    }
    
    // 상세 프로필 로드
    public void LoadDetailedProfile(RENRELIALoadDetailedProfileCB callback)
    {
        RENRELIALog.Debug("Load detail profile");
        
        // The method itself returns nothing; RENRELIACallbackHandler keeps the callback and only
        // its integer handle is passed to the native call.
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        this.renreliaLoadDetailedProfile(this.profileNum, handle);
    }
    
    // 프로필 이미지 URL 리스트 요청
    public static void RequestProfileImageUrls(List<long> memberNos, bool isThumbnail, RENRELIARequestProileImageUrlsCB callback)
    {
        RENRELIALog.Debug("Request profile image URL");
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        // The list is copied into an array in enumeration order, duplicates included; an empty
        // list gives a zero-length array, and a null list throws NullReferenceException here.
        long[] members = new long[memberNos.Count];
        
        int index = 0;
        
        foreach (long item in memberNos)
        {
            members[index] = item;
            
            index++;
        }

        renreliaLoadProfileImageUrls(members, members.Length, isThumbnail, handle);
    }
    
    // 프로필 리스트 로드
    public static void LoadProfiles(List<long> memberNos, RENRELIALoadProfilesCB callback)
    {
        RENRELIALog.Debug("Load profiles");
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        // Same copy as in RequestProfileImageUrls, keeping order and duplicates.
        long[] members = new long[memberNos.Count];
        
        int index = 0;
        
        foreach (long item in memberNos)
        {
            members[index] = item;
            
            index++;
        }

        renreliaLoadProfiles(members, members.Length, handle);
    }
    
    // 현재 사용자들이 플레이 중인 게임넘버 리스트 로드
    [Obsolete("QueryCurrentGameNos() is deprecated.")]
    public static void QueryCurrentGameNos(List<long> memberNos, RENRELIAQueryCurrentGameNosCB callback)
    {
        RENRELIALog.Debug("Query current game nos");
        
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        
        long[] members = new long[memberNos.Count];
        
        int index = 0;
        
        foreach (long item in memberNos)
        {
            members[index] = item;
            
            index++;
        }

        renreliaLoadCurrentGameNos(members, members.Length, handle);
    }

    /// <summary>
    /// Calls still work, but the method is flagged obsolete at build time.
    /// </summary>
    [Obsolete("GetRecentPlayedGameNo() is deprecated.")]
    public int GetRecentPlayedGameNo()
    {
        return this.renreliaGetRecentPlayedGameNo(this.profileNum);
    }
    
    /// <summary>
    /// This static overload differs from the instance GetProfileImageURL(bool) by its long member
    /// number, so it needs no profile object and no manager field.
    /// </summary>
    [Obsolete("GetProfileImageURL() is deprecated.")]
    public static string GetProfileImageURL(long memberNo, bool isThumbnail)
    {
        return Util.GetSystemString(renreliaGetProfileImageUrl2(memberNo, isThumbnail));
    }
    
    //==========================================================
    // 네이티브 바인딩
    
    // renreliaGetProfileMemberNo
    private long renreliaGetProfileMemberNo(int profileNum)
    {
        // Each private binding names its native method in a string, so a misspelled name shows up
        // only when the call runs.
        return androidClass.CallStatic<long>("renreliaGetProfileMemberNo", profileNum);
    }
    
    // renreliaGetNickname
    private string renreliaGetNickname(int profileNum)
    {
        return androidClass.CallStatic<string>("renreliaGetNickname", profileNum);
    }
    
    // renreliaIsValidUser
    private bool renreliaIsValidUser(int profileNum)
    {
        return androidClass.CallStatic<bool>("renreliaIsValidUser", profileNum);
    }
    
    // renreliaIsOnlineExposed
    private bool renreliaIsOnlineExposed(int profileNum)
    {
        return androidClass.CallStatic<bool>("renreliaIsOnlineExposed", profileNum);
    }
    
    // renreliaGetLastLoginDate
    private string renreliaGetLastLoginDate(int profileNum)
    {
        return androidClass.CallStatic<string>("renreliaGetLastLoginDate", profileNum);
    }

    // renreliaGetRecentPlayedGameNo
    private int renreliaGetRecentPlayedGameNo(int profileNum)
    {
        return androidClass.CallStatic<int>("renreliaGetRecentPlayedGameNo", profileNum);
    }

    // renreliaGetDetailedProfile
    private int renreliaGetDetailedProfile(int profileNum)
    {
        return androidClass.CallStatic<int>("renreliaGetDetailedProfile", profileNum);
    }

    // renreliaGetProfileImageUrl
    private string renreliaGetProfileImageUrl(int profileNum, bool isThumbnail)
    {
        return androidClass.CallStatic<string>("renreliaGetProfileImageUrl", profileNum, isThumbnail);
    }

    // renreliaGetProfileImageUrl2
    private static string renreliaGetProfileImageUrl2(long memberNo, bool isThumbnail)
    {
        // The static binding builds a fresh manager for the same class name, and the using block
        // disposes it when the call returns or throws.
        using (RENRELIAAndroidManager obj = new RENRELIAAndroidManager("RenreliaUnityProfile"))
        {
            return obj.CallStatic<string>("renreliaGetProfileImageUrl2", memberNo, isThumbnail);
        }
    }
    
    // renreliaLoadProfileImageUrls
    private static void renreliaLoadProfileImageUrls(long[] memberNos, int count, bool isThumbnail, int handle)
    {
        using (RENRELIAAndroidManager obj = new RENRELIAAndroidManager("RenreliaUnityProfile"))
        {
            obj.CallStatic("renreliaLoadProfileImageUrls", memberNos, isThumbnail, handle);
        }   
    }
    
    // renreliaLoadProfiles
    private static void renreliaLoadProfiles(long[] memberNos, int count, int handle)
    {
        using (RENRELIAAndroidManager obj = new RENRELIAAndroidManager("RenreliaUnityProfile"))
        {
            obj.CallStatic("renreliaLoadProfiles", memberNos, handle);
        }   
    }
    
    // renreliaLoadCurrentGameNos
    private static void renreliaLoadCurrentGameNos(long[] memberNos, int count, int handle)
    {
        using (RENRELIAAndroidManager obj = new RENRELIAAndroidManager("RenreliaUnityProfile"))
        {
            obj.CallStatic("renreliaLoadCurrentGameNos", memberNos, handle);
        }   
    }
    
    // renreliaLoadDetailedProfile
    private void renreliaLoadDetailedProfile(int profileNum, int handle)
    {
        androidClass.CallStatic("renreliaLoadDetailedProfile", profileNum, handle);
    }

    //==========================================================
    // public 인터페이스
    
    // 상세 프로필 로드 콜백 인터페이스
    public interface RENRELIALoadDetailedProfileCB
    {
        /// <summary>
        /// Implemented by the caller and passed to LoadDetailedProfile, which registers it and
        /// keeps only a handle.
        /// </summary>
        void OnDetailedProfileLoad(RENRELIADetailedProfile detailedProfile, RENRELIAResult result);
    };
    
    // 프로필 이미지 URL 리스트 요청 콜백 인터페이스
    public interface RENRELIARequestProileImageUrlsCB
    {
        /// <summary>
        /// Passed to RequestProfileImageUrls; the URLs arrive as a List&lt;string&gt; together with
        /// a RENRELIAResult.
        /// </summary>
        void OnProfileImageUrlsReceive(List<string> imageUrls, RENRELIAResult result);    
    };
    
    // 프로필 로드 콜백 인터페이스
    public interface RENRELIALoadProfilesCB
    {
        /// <summary>
        /// Passed to LoadProfiles; each RENRELIAProfile received is IDisposable and holds its own
        /// manager until disposed.
        /// </summary>
        void OnProfilesLoad(List<RENRELIAProfile> profiles, RENRELIAResult result);
    };
    
    // 현재 사용자들이 플레이중인 게임넘버 리스트 질의 콜백 인터페이스
    public interface RENRELIAQueryCurrentGameNosCB
    {
        /// <summary>
        /// Passed to the obsolete QueryCurrentGameNos; the dictionary keys are long like the member
        /// numbers sent, and the values are int.
        /// </summary>
        void OnCurrentGameNosReceive(Dictionary<long, int> gameNoMap, RENRELIAResult result);    
    };

};
