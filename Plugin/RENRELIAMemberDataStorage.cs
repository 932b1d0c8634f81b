/*
 * Passes save, load and remove requests for string key/value member data to an Android-side class
 * named "RenreliaUnityMemberData" through RENRELIAAndroidManager. Each public method logs,
 * registers its callback with RENRELIACallbackHandler to get an integer handle, copies its
 * dictionary or list into arrays, then hands the arrays and handle to a private method that makes
 * one static call. The callback is never invoked here; only its handle is passed across.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EVDANO.Renrelia;

public class RENRELIAMemberDataStorage {
    /// <summary>
    /// Callbacks receive a RENRELIAResult, and the load callback also receives a key/value
    /// dictionary.
    /// </summary>
    public interface RENRELIASaveMemberDataCB {
        void OnMemberDataSave(RENRELIAResult result);
    }

    public interface RENRELIALoadMemberDataCB {
        void OnMemberDataLoad(Dictionary<string, string> dataDic, RENRELIAResult result);
    }

    public interface RENRELIARemoveMemberDataCB {
        void OnMemberDataRemove(RENRELIAResult result);
    }

	public static void SaveMemberData (Dictionary<string, string> dataDic, RENRELIASaveMemberDataCB callback) {
        RENRELIALog.Debug ("Save member data");

        // The handle is taken before the call is made and is the only thing that ties the
        // Android-side request to this callback.
        int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		// Keys and values are filled at the same index, so values[i] always belongs to keys[i]. An
		// empty dictionary still makes the call, with two zero-length arrays.
		string[] keys = new string[dataDic.Count];
		string[] values = new string[dataDic.Count];

		int count = 0;
		foreach (KeyValuePair<string, string> item in dataDic) {
			keys[count] = item.Key;
			values[count] = item.Value;

			++count;
		}

		renreliaSaveMemberData (keys, keys.Length, values, values.Length, handle);
    }

	public static void LoadMemberData (List<string> keyList, RENRELIALoadMemberDataCB callback) {
        RENRELIALog.Debug ("Load member data");

        int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		// Keys keep the list's order, and duplicates are copied as they are.
		string[] keys = new string[keyList.Count];

		int count = 0;
		foreach (string item in keyList) {
			keys[count] = item;
			
			++count;
		}

		renreliaLoadMemberData (keys, keys.Length, handle);
    }

	public static void RemoveMemberData (List<string> keyList, RENRELIARemoveMemberDataCB callback) {
        RENRELIALog.Debug ("Remove member data");

        int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		string[] keys = new string[keyList.Count];

		int count = 0;
		foreach (string item in keyList) {
			keys[count] = item;
			
			++count;
		}

		renreliaRemoveMemberData (keys, keys.Length, handle);
    }
    
    /// <summary>
    /// Works like LoadMemberData but also forwards memberNo, and it answers through the same load
    /// callback interface.
    /// </summary>
    public static void LoadMemberDataFromMemberNo(long memberNo, List<string> keyList, RENRELIALoadMemberDataCB callback) {
        RENRELIALog.Debug (string.Format("Load member data. Member no : {0}", memberNo));

        int handle = RENRELIACallbackHandler.RegisterCallback (callback);

		string[] keys = new string[keyList.Count];

		int count = 0;
		foreach (string item in keyList) {
			keys[count] = item;
			
			++count;
		}

        renreliaLoadMemberDataFromMemberNo(memberNo, keys, keys.Length, handle);
	}

#region UNMANAGED
	private static void renreliaLoadMemberData (string[] keys, int keyCount, int handle) {
        // Each request creates its own manager, and the using block disposes of it once the static
        // call returns.
        using (RENRELIAAndroidManager renreliaManager = new RENRELIAAndroidManager ("RenreliaUnityMemberData")) {
			renreliaManager.CallStatic ("renreliaLoadMemberData", keys, handle);
		}
	}

	private static void renreliaSaveMemberData (string[] keys, int keyCount, string[] values, int valueCount, int handle) {
        using (RENRELIAAndroidManager renreliaManager = new RENRELIAAndroidManager ("RenreliaUnityMemberData")) {
			renreliaManager.CallStatic ("renreliaSaveMemberData", keys, values, handle);
		}
	}

	private static void renreliaRemoveMemberData (string[] keys, int keyCount, int handle) {
        using (RENRELIAAndroidManager renreliaManager = new RENRELIAAndroidManager ("RenreliaUnityMemberData")) {
			renreliaManager.CallStatic ("renreliaRemoveMemberData", keys, handle);
		}
	}
    
    private static void renreliaLoadMemberDataFromMemberNo (long memberNo, string[] keys, int keyCount, int handle) {
        using (RENRELIAAndroidManager renreliaManager = new RENRELIAAndroidManager ("RenreliaUnityMemberData")) {
			renreliaManager.CallStatic ("renreliaLoadMemberDataFromMemberNo", memberNo, keys, handle);
		}
	}
#endregion
}
