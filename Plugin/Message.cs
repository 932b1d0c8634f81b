/*
 * Wraps one message that the Android plugin class RenreliaUnityMessage holds under an integer
 * number. It also offers static calls that load messages and counts and send texts, packets and
 * push notifications. Getters pass the number to a same-named static Java method, each through a
 * manager made and disposed for that one call, since the class keeps no manager. Asynchronous
 * calls register their callback with RENRELIACallbackHandler and pass only the int handle across.
 * Receive listeners are only added here, to sets held on RENRELIAEventListener. Dispose releases
 * just the native object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using EVDANO.Renrelia;

public class RENRELIAMessage : IDisposable {
    /// <summary>
    /// Values are implicit, so TEXT is 0 and IMAGE is 1, matching the int that GetContentType
    /// casts.
    /// </summary>
    public enum RENRELIAMessageContentType {
        RENRELIA_MESSAGECONTENTTYPE_TEXT,
        RENRELIA_MESSAGECONTENTTYPE_IMAGE,
    };

    /// <summary>
    /// Native number of the message. Every getter passes it, and Dispose releases it.
    /// </summary>
    private int messageNum = 0;

    public RENRELIAMessage(int messageNum) {
        this.messageNum = messageNum;
    }

    /// <summary>
    /// Only the native object is released, since this class has no manager field to dispose.
    /// </summary>
    public void Dispose() {
        NativePluginManager.ReleaseObject(messageNum);
    }

    public long GetMessageNo() {
        return renreliaGetMessageNo(messageNum);
    }

    public long GetSenderMemberNo() {
        return renreliaGetMessageSenderMemberNo(messageNum);
    }

    public long GetReceiverMemberNo() {
        return renreliaGetMessageReceiverMemberNo(messageNum);
    }

    /// <summary>
    /// Casts the plugin's int directly, so 0 gives TEXT and 1 gives IMAGE. Any other value becomes
    /// an unnamed enum value, not an exception.
    /// </summary>
    public RENRELIAMessageContentType GetContentType() {
        return ((RENRELIAMessageContentType)renreliaGetMessageContentType(messageNum));
    }

    public string GetContent() {
        return Util.GetSystemString(renreliaGetMessageContent(messageNum));
    }

    /// <summary>
    /// Parses 14-digit yyyyMMddHHmmss text with the current culture. Text of any other shape throws
    /// FormatException.
    /// </summary>
    public DateTime GetSendedDate() {
        string value = Util.GetSystemString(renreliaGetMessageSendedDate(messageNum));
        return DateTime.ParseExact(value, "yyyyMMddHHmmss", null);
    }

    public bool IsSenderAdmin() {
        return renreliaIsMessageSenderAdmin(messageNum);
    }

    public bool IsReceiverAdmin() {
        return renreliaIsMessageReceiverAdmin(messageNum);
    }

	public interface RENRELIAReceiveMessageListener {
		void OnMessageReceive(RENRELIAMessage message);
	}

	/// <summary>
	/// Adds the listener to a static set on RENRELIAEventListener that all callers share. This
	/// class offers no call to remove it.
	/// </summary>
	public static void AddMessageReceiveListener(RENRELIAReceiveMessageListener listener) {
		RENRELIAEventListener.sReceiveMessageListenerSet.Add(listener);
	}

	public interface RENRELIAReceivePacketListener {
		void OnPacketReceive(int gameNo, int type, long senderMemberNo, byte[] data);
	}

	/// <summary>
	/// Adds the listener to the packet listener set on RENRELIAEventListener.
	/// </summary>
	public static void AddPacketReceiveListener(RENRELIAReceivePacketListener listener) {
		RENRELIAEventListener.sReceivePacketListenerSet.Add(listener);
	}

    public interface RENRELIAReceivePushNotificationListener {
        void OnPushNotificationReceive(Dictionary<string, string> pushData);
    }

    /// <summary>
    /// Adds the listener to the push notification listener set on RENRELIAEventListener.
    /// </summary>
    public static void AddPushNotificationReceiveListener(RENRELIAReceivePushNotificationListener listener) {
        RENRELIAEventListener.sReceivePushNotificationListenerSet.Add(listener);
    }

	public interface RENRELIALoadMessagesCB {
		void OnMessagesLoad(List<RENRELIAMessage> messages, RENRELIAResult result);
	}

	/// <summary>
	/// messageNo and count go to the plugin unchecked, and the loaded list reaches the callback
	/// through the handle.
	/// </summary>
	public static void LoadMessagesFromMessageNo(long messageNo, int count, RENRELIALoadMessagesCB callback) {
		RENRELIALog.Debug("Load message");
        	int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		renreliaLoadMessagesFromMessageNo(messageNo, count, handle);
	}

	public interface RENRELIAQueryNewMessageCountCB {
		void OnNewMessageCountReceive(int messageCount, RENRELIAResult result);
	}

	public static void QueryNewMessageCount(RENRELIAQueryNewMessageCountCB callback) {
		RENRELIALog.Debug("Load new message count");
        	int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		renreliaLoadNewMessageCount(handle);
	}

    public interface RENRELIAQueryNewNoticeCountCB {
        void OnNewNoticeCountReceive(int noticeCount, RENRELIAResult result);
    }

    /// <summary>
    /// Goes through the same RenreliaUnityMessage class as the message count, and only the handle
    /// crosses.
    /// </summary>
    public static void QueryNewNoticeCount(RENRELIAQueryNewNoticeCountCB callback) {
        RENRELIALog.Debug("Load new notice count");
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        renreliaLoadNewNoticeCount(handle);
    }

	public interface RENRELIASendTextMessageCB {
		void OnMessageSend(RENRELIAMessage message, RENRELIAResult result);
	}

	/// <summary>
	/// text is forwarded unchecked. The sent message comes back to the callback as a
	/// RENRELIAMessage.
	/// </summary>
	public static void SendTextMessage(long memberNo, string text, RENRELIASendTextMessageCB callback) {
		RENRELIALog.Debug("Send text message");
        	int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		renreliaSendTextMessage(memberNo, text, handle);
    	}

	public interface RENRELIASendPacketCB {
		void OnPacketSend(RENRELIAResult result);
	}

    public interface RENRELIASendPushNotificationCB {
        void OnPushNotificationSend(RENRELIAResult result);
    }
    
	/// <summary>
	/// data.Length is read before the call, so data must not be null. type and memberNo are
	/// forwarded as given.
	/// </summary>
	public static void SendPacket(long memberNo, int type, byte[] data, RENRELIASendPacketCB callback) {
		RENRELIALog.Debug("Send packet");
        	int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		renreliaSendPacket(memberNo, type, data, data.Length, handle);
	}

    public static void SendPushNotification(long memberNo, string message, Dictionary<string, string> data, RENRELIASendPushNotificationCB callback) {
        RENRELIALog.Debug(string.Format("Send push notification. Member no : {0}, message : {1}", memberNo, message));

        // Rejected locally when the member number is below 1 or the message is null or empty. The
        // callback then runs synchronously, before this method returns, with an invalid-parameter
        // result.
        if (memberNo < 1 || string.IsNullOrEmpty(message)) {
            callback.OnPushNotificationSend(new RENRELIAResult(RENRELIAResult.RENRELIAResultDomain.RENRELIA_RESULT_DOMAIN_HSPSERVICE, RENRELIAResult.RENRELIAResultCode.RENRELIA_RESULT_CODE_INVALID_PARAMETER, 0,
                "Failed to send push notification. Invalid parameter."));
            return;
        }

        // Registration happens only after validation, so a rejected call leaves nothing in the
        // callback handler.
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);

        // Splits the dictionary into parallel key and value arrays in enumeration order, so
        // keys[i] pairs with values[i]. For example, {a:1, b:2} gives keys {a, b} and values {1,
        // 2}. data must not be null, and an empty dictionary gives two zero-length arrays.
        String[] keys = new String[data.Count];
        String[] values = new String[data.Count];
        int index = 0;

        foreach (var ele in data) {
            keys[index] = ele.Key;
            values[index] = ele.Value;
            index++;
        }

        renreliaSendPushNotification(memberNo, message, keys, values, keys.Length, handle);
    }

    public interface RENRELIASetPushNotificationCB {
        void OnPushNotificationSet(RENRELIAResult result);
    }

    /// <summary>
    /// enable is forwarded as it is, and the result arrives through the callback.
    /// </summary>
    public static void SetPushNotification(bool enable, RENRELIASetPushNotificationCB callback) {
        RENRELIALog.Debug(string.Format("Set push notification. Is enable? {0}", enable));

        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        renreliaSetPushNotification(enable, handle);
    }

    /// <summary>
    /// Synchronous: returns the plugin's bool directly, with no callback.
    /// </summary>
    public static bool IsEnablePushNotification() {
        return renreliaIsEnablePushNotification();
    }

    #region Wrapper RENRELIA API
    /// <summary>
    /// Every wrapper below opens a RenreliaUnityMessage manager, makes one static call of the same
    /// name and disposes the manager at the end of the using block. Each getter call therefore
    /// builds a new manager.
    /// </summary>
    static private long renreliaGetMessageNo(int messageNum) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            return class_.CallStatic<long>("renreliaGetMessageNo", messageNum);
        }
    }

    static private long renreliaGetMessageSenderMemberNo(int messageNum) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            return class_.CallStatic<long>("renreliaGetMessageSenderMemberNo", messageNum);
        }
    }

    static private long renreliaGetMessageReceiverMemberNo(int messageNum) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            return class_.CallStatic<long>("renreliaGetMessageReceiverMemberNo", messageNum);
        }
    }

    static private int renreliaGetMessageContentType(int messageNum) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            return class_.CallStatic<int>("renreliaGetMessageContentType", messageNum);
        }
    }

    static private string renreliaGetMessageContent(int messageNum) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            return class_.CallStatic<string>("renreliaGetMessageContent", messageNum);
        }
    }

    static private string renreliaGetMessageSendedDate(int messageNum) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            return class_.CallStatic<string>("renreliaGetMessageSendedDate", messageNum);
        }
    }

    static private bool renreliaIsMessageSenderAdmin(int messageNum) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            return class_.CallStatic<bool>("renreliaIsMessageSenderAdmin", messageNum);
        }
    }

    static private bool renreliaIsMessageReceiverAdmin(int messageNum) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            return class_.CallStatic<bool>("renreliaIsMessageReceiverAdmin", messageNum);
        }
    }

    static private void renreliaLoadMessagesFromMessageNo(long messageNo, int count, int handle) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            class_.CallStatic("renreliaLoadMessagesFromMessageNo", messageNo, count, handle);
        }
    }

    static private void renreliaLoadNewMessageCount(int handle) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            class_.CallStatic("renreliaLoadNewMessageCount", handle);
        }
    }

    static private void renreliaLoadNewNoticeCount(int handle) {
        using (RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            class_.CallStatic("renreliaLoadNewNoticeCount", handle);
        }
    }

    static private void renreliaSendTextMessage(long memberNo, string text, int handle) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            class_.CallStatic("renreliaSendTextMessage", memberNo, text, handle);
        }
    }

    static private void renreliaSendPacket(long memberNo, int type, byte[] data, int count, int handle) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            class_.CallStatic("renreliaSendPacket", memberNo, type, data, handle);
        }
    }

    /// <summary>
    /// keys and values go across as two string arrays that are matched by index.
    /// </summary>
    static private void renreliaSendPushNotification(long memberNo, string message, string[] keys, string[] values, int count, int handle) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            class_.CallStatic("renreliaSendPushNotification", memberNo, message, keys, values, handle);
        }
    }

    static private void renreliaSetPushNotification(bool enable, int handle) {
        using (RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            class_.CallStatic("renreliaSetPushNotification", enable, handle);
        }
    }

    /// <summary>
    /// Called with no arguments, and the bool goes straight back to IsEnablePushNotification.
    /// </summary>
    static private bool renreliaIsEnablePushNotification() {
        using (RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityMessage")) {
            return class_.CallStatic<bool>("renreliaIsEnablePushNotification");
        }
    }
    #endregion
}
