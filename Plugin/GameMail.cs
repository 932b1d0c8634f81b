/*
 * Wraps one game mail that the Android plugin class RenreliaUnityGameMail holds under an integer
 * number, and offers mailbox operations around it. Instance getters pass that number to a
 * same-named static Java method through the instance's own RENRELIAAndroidManager, then turn
 * strings and 14-digit timestamps into .NET types. Remove, modify, load, count and send calls each
 * register their callback with RENRELIACallbackHandler and pass only the returned int handle
 * across, so they return nothing and the callback is reached only through that handle. Static
 * calls have no instance, so each creates and disposes a manager for that one call. Dispose
 * releases the native object and the instance's manager.
 */
using System;
using System.Collections.Generic;
using EVDANO.Renrelia;

public class RENRELIAGameMail : IDisposable {
    /// <summary>
    /// Values are cast to int and sent as the mailbox argument, so OUTGOING goes across as 0 and
    /// INCOMING as 1.
    /// </summary>
    public enum RENRELIAGameMailBoxType {
        RENRELIA_GAMEMAIL_BOX_OUTGOING = 0,
        RENRELIA_GAMEMAIL_BOX_INCOMING = 1
    };

    /// <summary>
    /// Number that identifies the mail on the native side. Every getter and instance call passes
    /// it, and Dispose releases it.
    /// </summary>
    private int gameMailNum  = 0;
    /// <summary>
    /// Created with each instance and shared by all its getters and instance calls. Dispose
    /// disposes it together with the native object.
    /// </summary>
    RENRELIAAndroidManager androidClass = new RENRELIAAndroidManager("RenreliaUnityGameMail");

    /// <summary>
    /// Takes a number issued elsewhere. The constructor makes no native call, so a bad number shows
    /// up only when a getter runs.
    /// </summary>
    public RENRELIAGameMail(int gameMailNum) {
        this.gameMailNum = gameMailNum;
    }

    /// <summary>
    /// Releases the native object under gameMailNum first, then disposes the Android manager. Both
    /// are gone afterwards, so the instance should not be used again.
    /// </summary>
    public void Dispose() {
        NativePluginManager.ReleaseObject(gameMailNum);
        this.androidClass.Dispose();
    }

    public long GetMailNo() {
        return renreliaGetGameMailNo(gameMailNum);
    }

    public long GetSenderMemberNo() {
        return renreliaGetGameMailSenderMemberNo(gameMailNum);
    }

    public long GetReceiverMemberNo() {
        return renreliaGetGameMailReceiverMemberNo(gameMailNum);
    }

    public bool IsSenderAdmin() {
        return renreliaIsGameMailSenderAdmin(gameMailNum);
    }

    public bool IsReceiverAdmin() {
        return renreliaIsGameMailReceiverAdmin(gameMailNum);
    }

    /// <summary>
    /// Returns the plugin's raw int. No enum maps game mail content types.
    /// </summary>
    public int GetContentType() {
        return renreliaGetGameMailContentType(gameMailNum);
    }

    public string GetContent() {
        return Util.GetSystemString(renreliaGetGameMailContent(gameMailNum));
    }

    /// <summary>
    /// The plugin returns the time as text in yyyyMMddHHmmss form, which is 14 digits on a 24-hour
    /// clock. ParseExact throws FormatException for text of any other shape, and the null provider
    /// means the current culture is used.
    /// </summary>
    public DateTime GetSentDate() {
        string value = Util.GetSystemString(renreliaGetGameMailSentDate(gameMailNum));
        return DateTime.ParseExact(value, "yyyyMMddHHmmss", null);
    }

    /// <summary>
    /// Uses the same 14-digit format and the same parsing rules as GetSentDate.
    /// </summary>
    public DateTime GetReceivedDate() {
        string value = Util.GetSystemString(renreliaGetGameMailReceivedDate(gameMailNum));
        return DateTime.ParseExact(value, "yyyyMMddHHmmss", null);
    }

    public string GetReserved() {
        return Util.GetSystemString(renreliaGetGameMailReserved(gameMailNum));
    }

    public interface RENRELIARemoveGameMailCB {
        void OnGameMailRemove(RENRELIAResult result);
    }

    /// <summary>
    /// Logs, registers the callback, then calls the plugin with the mail number, the mailbox as 0
    /// or 1, and the handle. It returns at once, and the outcome reaches callback only through the
    /// handle.
    /// </summary>
    public void RemoveGameMail(RENRELIAGameMailBoxType targetMailBox, RENRELIARemoveGameMailCB callback) {
        RENRELIALog.Debug(string.Format("Remove game mail. Mailbox type : {0}", targetMailBox));
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        renreliaRemoveGameMail(this.gameMailNum, ((int)targetMailBox), handle);
    }

    public interface RENRELIAModifyGameMailCB {
        void OnGameMailModify(RENRELIAResult result);
    }

    /// <summary>
    /// contentType and content are forwarded unchanged, and content is also written to the debug
    /// log.
    /// </summary>
    public void ModifyGameMail(int contentType, string content, RENRELIAModifyGameMailCB callback) {
        RENRELIALog.Debug(string.Format("Modify game mail. Content type : {0}, Content : {1}", contentType, content));
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        renreliaModifyGameMail(this.gameMailNum, contentType, content, handle);
    }

    public interface RENRELIALoadGameMailsForPageCB {
        void OnGameMailsLoad(List<RENRELIAGameMail> mails, int totalCount, RENRELIAResult result);
    }

    /// <summary>
    /// baseDate is written back into the same 14-digit yyyyMMddHHmmss text that the getters parse,
    /// so seconds are kept and fractional seconds are dropped. pageNo, pageSize and updateReadTime
    /// are forwarded without checks. The mails and a total count arrive through the callback.
    /// </summary>
    public static void LoadGameMails(int contentType, RENRELIAGameMailBoxType targetMailBox, DateTime baseDate, int pageNo, int pageSize,
        bool updateReadTime, RENRELIALoadGameMailsForPageCB callback) {
        RENRELIALog.Debug(string.Format("Load gamemails. Content type : {0}, Mailbox type : {1}, Base date : {2}, Page no : {3}, Page size: {4}", contentType, targetMailBox, baseDate, pageNo, pageSize));
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        renreliaLoadGameMails(contentType, ((int)targetMailBox), baseDate.ToString("yyyyMMddHHmmss"), pageNo, pageSize, updateReadTime, handle);
    }

    public interface RENRELIAQueryNewGameMailCountCB {
        void OnGameMailCountReceive(int count, RENRELIAResult result);
    }

    /// <summary>
    /// Static, with no mail number, so only the content type and the handle go across.
    /// </summary>
    public static void QueryNewGameMailCount(int contentType, RENRELIAQueryNewGameMailCountCB callback) {
        RENRELIALog.Debug(string.Format("Query new gamemail count. Content type : {0}", contentType));
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        renreliaLoadNewGameMailCount(contentType, handle);
    }

    public interface RENRELIASendGameMailCB {
        void OnGameMailSend(RENRELIAGameMail sentMail, RENRELIAResult result);
    }

    /// <summary>
    /// Arguments are forwarded unchecked. The callback receives the sent mail as a RENRELIAGameMail
    /// together with the result.
    /// </summary>
    public static void SendGameMail(long receiverMemberNo, int contentType, string content, RENRELIASendGameMailCB callback) {
        RENRELIALog.Debug(string.Format("Send game mail. Member no : {0}, Content type : {1}, Content : {2}", receiverMemberNo, contentType, content));
        int handle = RENRELIACallbackHandler.RegisterCallback(callback);
        renreliaSendGameMail(receiverMemberNo, contentType, content, handle);
    }

    #region Wrapper RENRELIA API
    /// <summary>
    /// Each instance wrapper calls the static Java method of the same name, typed by the generic
    /// argument, and reuses androidClass instead of creating a manager.
    /// </summary>
    private long renreliaGetGameMailNo(int gameMailNum) {
        return androidClass.CallStatic<long>("renreliaGetGameMailNo", gameMailNum);
    }

    private long renreliaGetGameMailSenderMemberNo(int gameMailNum) {
        return androidClass.CallStatic<long>("renreliaGetGameMailSenderMemberNo", gameMailNum);
    }

    private long renreliaGetGameMailReceiverMemberNo(int gameMailNum) {
        return androidClass.CallStatic<long>("renreliaGetGameMailReceiverMemberNo", gameMailNum);
    }

    private bool renreliaIsGameMailSenderAdmin(int gameMailNum) {
        return androidClass.CallStatic<bool>("renreliaIsGameMailSenderAdmin", gameMailNum);
    }

    private bool renreliaIsGameMailReceiverAdmin(int gameMailNum) {
        return androidClass.CallStatic<bool>("renreliaIsGameMailReceiverAdmin", gameMailNum);
    }

    private int renreliaGetGameMailContentType(int gameMailNum) {
        return androidClass.CallStatic<int>("renreliaGetGameMailContentType", gameMailNum);
    }

    private string renreliaGetGameMailContent(int gameMailNum) {
        return androidClass.CallStatic<string>("renreliaGetGameMailContent", gameMailNum);
    }

    private string renreliaGetGameMailSentDate(int gameMailNum) {
        return androidClass.CallStatic<string>("renreliaGetGameMailSentDate", gameMailNum);
    }

    private string renreliaGetGameMailReceivedDate(int gameMailNum) {
        return androidClass.CallStatic<string>("renreliaGetGameMailReceivedDate", gameMailNum);
    }

    private string renreliaGetGameMailReserved(int gameMailNum) {
        return androidClass.CallStatic<string>("renreliaGetGameMailReserved", gameMailNum);
    }

    /// <summary>
    /// Void wrappers use the untyped CallStatic, because the result arrives later through the
    /// handle.
    /// </summary>
    private void renreliaRemoveGameMail(int gameMailNum, int targetMailBox, int handle) {
        androidClass.CallStatic("renreliaRemoveGameMail", gameMailNum, targetMailBox, handle);
    }

    private void renreliaModifyGameMail(int gameMailNum, int contentType, string content, int handle) {
        androidClass.CallStatic("renreliaModifyGameMail", gameMailNum, contentType, content, handle);
    }

    /// <summary>
    /// Static wrappers cannot reach androidClass, so each builds its own manager for
    /// RenreliaUnityGameMail. The using block disposes that manager right after the single call.
    /// </summary>
    static private void renreliaLoadGameMails(int contentType, int targetMailBox, string baseDate, int pageNo, int pageSize,
        bool updateReadenTime, int handle) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityGameMail")) {
            class_.CallStatic("renreliaLoadGameMails", contentType, targetMailBox, baseDate, pageNo, pageSize, updateReadenTime, handle);
        }
    }

    static private void renreliaLoadNewGameMailCount(int contentType, int handle) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityGameMail")) {
            class_.CallStatic("renreliaLoadNewGameMailCount", contentType, handle);
        }
    }

    static private void renreliaSendGameMail(long receiverMemberNo, int contentType, string content, int handle) {
        using(RENRELIAAndroidManager class_ = new RENRELIAAndroidManager("RenreliaUnityGameMail")) {
            class_.CallStatic("renreliaSendGameMail", receiverMemberNo, contentType, content, handle);
        }
    }
    #endregion
}
