/*
 * Wraps one native detailed profile identified by an integer number. Each getter forwards that
 * number to a static method of the Android class RenreliaUnityProfile, casting int results to the
 * nested enums and passing string results through Util.GetSystemString. Unlike RENRELIACore, one
 * RENRELIAAndroidManager is created in the constructor and reused until Dispose, which also
 * releases the native object through NativePluginManager.ReleaseObject.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using EVDANO.Renrelia;

public class RENRELIADetailedProfile : IDisposable {
	
	/// <summary>
	/// Native object number, passed to every native call and finally to ReleaseObject.
	/// </summary>
	private int detailedProfileNum;
	private EVDANO.Renrelia.RENRELIAAndroidManager androidClass;

	// Constructor
	public RENRELIADetailedProfile (int detailedProfileNum)
	{
		this.detailedProfileNum = detailedProfileNum;
		this.androidClass = new EVDANO.Renrelia.RENRELIAAndroidManager ("RenreliaUnityProfile");
	}



	// Release native object
	public void Dispose () {
		// The native object is released first, then the manager kept since construction is
		// disposed.
		EVDANO.Renrelia.NativePluginManager.ReleaseObject (detailedProfileNum);
		androidClass.Dispose ();
	}

	// ***** Enumerations *****
	public enum RENRELIAGender {
		RENRELIA_GENDER_UNKNOWN,
		RENRELIA_GENDER_MALE,
		RENRELIA_GENDER_FEMALE
	}

	public enum RENRELIAPunishmentType {
		RENRELIA_PUNISHTYPE_TODAYWORDS,
		RENRELIA_PUNISHTYPE_PROFILEIMAGE
	}

	public enum RENRELIARelationType {
		RENRELIA_RELATIONTYPE_NONE,
		RENRELIA_RELATIONTYPE_FOLLOW,
		RENRELIA_RELATIONTYPE_BLOCK
	}


	// ***** Member functions *****
	public bool IsAdmin () {
		return renreliaIsAdmin (detailedProfileNum);
	}

	[Obsolete ("GetRelationTypeFromMe is deprecated.", false)]
	public RENRELIARelationType GetRelationTypeFromMe ()
	{
		return (RENRELIARelationType)renreliaGetRelationTypeFromMe (detailedProfileNum);
	}

	[Obsolete ("GetRelationTypeToMe is deprecated.", false)]
	public RENRELIARelationType GetRelationTypeToMe ()
	{
		return (RENRELIARelationType)renreliaGetRelationTypeToMe (detailedProfileNum);
	}

	public bool IsNicknameChanged ()
	{
		return renreliaIsNicknameChanged (detailedProfileNum);
	}

	public int GetAge ()
	{
		return renreliaGetAge (detailedProfileNum);
	}

	public RENRELIAGender GetGender ()
	{
		return (RENRELIAGender)renreliaGetGender (detailedProfileNum);
	}

	public string GetTodayWords ()
	{
		return Util.GetSystemString(renreliaGetTodayWords (detailedProfileNum));
	}

	public bool IsAgeExposed ()
	{
		return renreliaIsAgeExposed (detailedProfileNum);
	}

	public bool IsGenderExposed ()
	{
		return renreliaIsGenderExposed (detailedProfileNum);
	}

	public int GetPunishmentCount (RENRELIAPunishmentType type)
	{
		return renreliaGetPunishmentCount (detailedProfileNum, (int)type);
	}

	public DateTime GetPunishmentEndDate (RENRELIAPunishmentType type)
	{
		// The native string must be exactly 14 digits, from four-digit year through seconds. Any
		// other shape, including an empty string, makes ParseExact throw FormatException. The null
		// provider selects the current culture, and the result has DateTimeKind.Unspecified.
		string tmpDateString = Util.GetSystemString (renreliaGetPunishmentEndDate (detailedProfileNum, (int)type));
		return DateTime.ParseExact (tmpDateString, "yyyyMMddHHmmss", null);
	}

	[Obsolete ("GetPlayedGameNoList is deprecated.", false)]
	public List<int> GetPlayedGameNoList () {
		List<int> list = new List<int>();

		// The encoded string holds a count followed by that many game numbers, all read in
		// sequence by GetIntValue through the same ref string. For example, a count of 3 makes the
		// loop read three more values, and a count of 0 or less returns an empty list.
		string tmpGameNoList = Util.GetSystemString (renreliaGetPlayedGameNoList (detailedProfileNum));
		int nCount = 0;

		Util.StringBuilder.GetIntValue (ref tmpGameNoList, ref nCount);

		for (int iter = 0; iter < nCount; iter++) {
			int nGameNo = 0;
			Util.StringBuilder.GetIntValue (ref tmpGameNoList, ref nGameNo);
			list.Add (nGameNo);
		}

		return list;
	}

	[Obsolete ("GetGameUserData() is deprecated.", false)]
	public string GetGameUserData ()
	{
		return Util.GetSystemString (renreliaGetGameUserData (detailedProfileNum));
	}


	// ***** Native method calls *****

	bool renreliaIsAdmin (int detailedProfileNum) {
		// Private wrappers share androidClass and pass detailedProfileNum, plus the punishment
		// type as an int where one is needed.
		return androidClass.CallStatic<bool>("renreliaIsAdmin", detailedProfileNum);
	}

	int renreliaGetRelationTypeFromMe(int detailedProfileNum)
	{
		return androidClass.CallStatic<int>("renreliaGetRelationTypeFromMe", detailedProfileNum);
	}

	int renreliaGetRelationTypeToMe(int detailedProfileNum)
	{
		return androidClass.CallStatic<int>("renreliaGetRelationTypeToMe", detailedProfileNum);
	}

	bool renreliaIsNicknameChanged(int detailedProfileNum)
	{
		return androidClass.CallStatic<bool>("renreliaIsNicknameChanged", detailedProfileNum);
	}

	int renreliaGetAge(int detailedProfileNum)
	{
		return androidClass.CallStatic<int>("renreliaGetAge", detailedProfileNum);
	}

	int renreliaGetGender(int detailedProfileNum)
	{
		return androidClass.CallStatic<int>("renreliaGetGender", detailedProfileNum);
	}
		
	string renreliaGetTodayWords(int detailedProfileNum)
	{
		return androidClass.CallStatic<string>("renreliaGetTodayWords", detailedProfileNum);
	}

	bool renreliaIsAgeExposed(int detailedProfileNum)
	{
		return androidClass.CallStatic<bool>("renreliaIsAgeExposed", detailedProfileNum);
	}

	bool renreliaIsGenderExposed(int detailedProfileNum)
	{
		return androidClass.CallStatic<bool>("renreliaIsGenderExposed", detailedProfileNum);
	}

	int renreliaGetPunishmentCount(int detailedProfileNum, int type)
	{
		return androidClass.CallStatic<int>("renreliaGetPunishmentCount", detailedProfileNum, type);
	}

	string renreliaGetPunishmentEndDate(int detailedProfileNum, int type)
	{
		return androidClass.CallStatic<string>("renreliaGetPunishmentEndDate", detailedProfileNum, type);
	}

	string renreliaGetPlayedGameNoList (int detailedProfileNum)
	{
		return androidClass.CallStatic<string>("renreliaGetPlayedGameNoList", detailedProfileNum);
	}

	string renreliaGetGameUserData (int detailedProfileNum)
	{
		return androidClass.CallStatic<string> ("renreliaGetGameUserData", detailedProfileNum);
	}
}
