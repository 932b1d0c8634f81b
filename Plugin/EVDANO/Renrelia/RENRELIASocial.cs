/*
 * Forwards social queries and member actions from Unity to static methods of the Android-side
 * class "RenreliaUnitySocial" without waiting for a reply. Every public method writes a debug log
 * line and registers the caller's callback object with RENRELIACallbackHandler to get an integer
 * handle. It copies any list argument into an array and hands the values plus the handle to a
 * private wrapper. Each wrapper opens a RENRELIAAndroidManager for that Java class, makes one
 * static call and disposes the manager when its using block ends. No wrapper returns a value, so
 * the handle sent along is the only link between a native request and the caller's callback.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace EVDANO.Renrelia
{
  /// <summary>
  /// Has no fields and only static methods, so nothing is shared between calls here; any state
  /// lives in the callback handler or on the Java side.
  /// </summary>
  public class RENRELIASocial
  {
    /// <summary>
    /// IDP type (A brief define of IDPType.java)
    /// </summary>
    public enum GlobalIdp
    {
      /// <summary>
      /// LoadFriends sends each member's int value to the native side, so FACEBOOK is 0,
      /// GOOGLE_PLUS 1 and APPLE_GAMECENTER 2; reordering or inserting members changes the number
      /// sent.
      /// </summary>
      FACEBOOK,
      GOOGLE_PLUS,
      APPLE_GAMECENTER,
    }

    /// <summary>
    /// Receives the outcome of QueryRENRELIAMemberNos, a map with string keys and long values,
    /// together with its RENRELIAResult status.
    /// </summary>
    public interface RENRELIAQueryRENRELIAMemberNosCB
    {
      void onRENRELIAMemberNosReceive(Dictionary<string, long> memberNoMap, RENRELIAResult result);
    }

    /// <summary>
    /// Receives the outcome of QueryIdpIds, the reverse shape of the previous callback: a map with
    /// long keys and string values.
    /// </summary>
    public interface RENRELIAQueryIdpIdsCB
    {
      void onOauthIDsReceive(Dictionary<long, string> oauthIDMap, RENRELIAResult result);
    }

    /// <summary>
    /// Receives the friends requested by LoadFriends; each SocialFriendProfile wraps a native
    /// object that is released only through its Dispose.
    /// </summary>
    public interface RENRELIALoadFriendsCB
    {
      void onCompletion(List<SocialFriendProfile> friendProfileList, RENRELIAResult result);
    }

    public interface RENRELIASendRecommendingSMSCB
    {
      void OnSMSSend(RENRELIAResult result);
    }

    public interface RENRELIASendRecommendingEmailCB
    {
      void OnEmailSend(RENRELIAResult result);
    }

    /// <summary>
    /// Used by FollowMembers; unlike the unfollow callback it gets a list of member numbers back
    /// along with the result.
    /// </summary>
    public interface RENRELIAFollowMembersCB
    {
      void OnMembersFollow(List<long> memberNos, RENRELIAResult result);
    }

    /// <summary>
    /// Used by BlockMembers, and like the follow callback it gets member numbers back with the
    /// result.
    /// </summary>
    public interface RENRELIABlockMembersCB
    {
      void OnMembersBlock(List<long> memberNos, RENRELIAResult result);
    }

    /// <summary>
    /// Used by UnfollowMembers and carries only the status, with no member list.
    /// </summary>
    public interface RENRELIAUnfollowMembersCB
    {
      void OnMembersUnfollow(RENRELIAResult result);
    }

    public interface RENRELIAUnblockMembersCB
    {
      void OnMembersUnblock(RENRELIAResult result);
    }

    /// <summary>
    /// Receives the count asked for by QueryFollowingMemberCount; QueryBlockingMemberCount uses the
    /// separate interface below with the same method shape.
    /// </summary>
    public interface RENRELIAQueryFollowingMemberCountCB
    {
      void OnMemberCountReceive(int count, RENRELIAResult result);
    }

    public interface RENRELIAQueryBlockingMemberCountCB
    {
      void OnMemberCountReceive(int count, RENRELIAResult result);
    }

    /// <summary>
    /// Receives the member numbers asked for by QueryFollowingMembers with its index and count
    /// arguments.
    /// </summary>
    public interface RENRELIAQueryFollowingMembersCB
    {
      void OnMembersReceive(List<long> memberNos, RENRELIAResult result);
    }

    public interface RENRELIAQueryFollowingMemberIDsCB
    {
      void OnMemberIDsReceive(List<long> memberNos, List<string> idpIds, RENRELIAResult result);
    }

    /// <summary>
    /// Receives the member numbers asked for by QueryBlockingMembers.
    /// </summary>
    public interface RENRELIAQueryBlockingMembersCB
    {
      void OnMembersReceive(List<long> memberNos, RENRELIAResult result);
    }

    /// <summary>
    /// Receives the member numbers asked for by QueryFollowers.
    /// </summary>
    public interface RENRELIAQueryFollowersCB
    {
      void OnMembersReceive(List<long> memberNos, RENRELIAResult result);
    }

    /// <summary>
    /// Receives the member numbers asked for by QueryMembersRecommended.
    /// </summary>
    public interface RENRELIAQueryMembersRecommendedCB
    {
      void OnMembersReceive(List<long> memberNos, RENRELIAResult result);
    }

    /// <summary>
    /// Receives the member numbers asked for by QueryMembersWithNickname.
    /// </summary>
    public interface RENRELIAQueryMembersWithNicknameCB
    {
      void OnMembersReceive(List<long> memberNos, RENRELIAResult result);
    }

    public interface RENRELIAQueryMembersWithPhoneNoCB
    {
      void OnMembersReceive(Dictionary<string, long> memberNoMap, RENRELIAResult result);
    }

    /// <summary>
    /// Receives the member numbers asked for by QueryMembersPlayedGame.
    /// </summary>
    public interface RENRELIAQueryMembersPlayedGameCB
    {
      void OnMembersReceive(List<long> memberNos, RENRELIAResult result);
    }

    /// <summary>
    /// Receives the member numbers asked for by QueryFollowingMembersPlayedGame.
    /// </summary>
    public interface RENRELIAQueryFollowingMembersPlayedGameCB
    {
      void OnMembersReceive(List<long> memberNos, RENRELIAResult result);
    }

    /// <summary>
    /// Query RENRELIA member no with IDP IDs
    /// </summary>
    /// <param name="idpIds"></param>
    /// <param name="callback"></param>
    public static void QueryRENRELIAMemberNos(List<string> idpIds, RENRELIAQueryRENRELIAMemberNosCB callback)
    {
      RENRELIALog.Debug("Query RENRELIA member no");

      // The callback is registered before the native call so its handle can travel with the
      // request; the Java side receives only this handle, never the callback object.
      int handle = RENRELIACallbackHandler.RegisterCallback(callback);
      // The list is copied in order into an array of the same length for the native bridge, e.g.
      // ["a", "b"] becomes a two-element array with "a" at index 0; an empty list gives a
      // zero-length array, and a null list throws at Count before any native call.
      String[] stringArray = new String[idpIds.Count];
      int loopCnt = 0;
      foreach (string str in idpIds)
      {
        stringArray[loopCnt] = str;
        loopCnt++;
      }

      // The length passed here always equals idpIds.Count, since the array was sized from it.
      renreliaLoadRENRELIAMemberNos(stringArray, stringArray.Length, handle);
    }

    /// <summary>
    /// query IDP IDs with RENRELIA member numbers
    /// </summary>
    /// <param name="memberNos"></param>
    /// <param name="callback"></param>
    public static void QueryIdpIds(List<long> memberNos, RENRELIAQueryIdpIdsCB callback)
    {
      RENRELIALog.Debug("Query IDP IDs");

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      // Same copy as in QueryRENRELIAMemberNos, for longs: a list {101, 202} becomes an array with
      // 101 at index 0 and Length 2.
      long[] array = new long[memberNos.Count];
      int loopCnt = 0;
      foreach (long memberNo in memberNos)
      {
        array[loopCnt] = memberNo;
        loopCnt++;
      }

      renreliaLoadIdpIds(array, array.Length, handle);
    }

    /// <summary>
    /// query freind profile list with IDP type
    /// </summary>
    /// <param name="globalIdp"></param>
    /// <param name="index"></param>
    /// <param name="count"></param>
    /// <param name="callback"></param>
    public static void LoadFriends(GlobalIdp globalIdp, int index, int count, RENRELIALoadFriendsCB callback)
    {
      RENRELIALog.Debug("Load friends. IDP : " + globalIdp + ", Index : " + index + ", Count : " + count);

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);
      // The enum is cast to its int value, e.g. GOOGLE_PLUS becomes 1; index and count are
      // forwarded unchecked, so any paging limits are applied on the native side.
      renreliaLoadIdpFriends((int)globalIdp, index, count, handle);
    }

    /// <summary>
    /// Obsolete only raises a compiler warning at call sites; the request still takes the same
    /// register-and-forward path as the other methods.
    /// </summary>
    [Obsolete("FollowMembers is deprecated.")]
    public static void SendRecommendingSMS(string senderPhoneNo, string receiverPhoneNo, string receiverName, RENRELIASendRecommendingSMSCB callback)
    {
      RENRELIALog.Debug("Send recommending SMS. Sender : " + senderPhoneNo + ", Receiver : " + receiverPhoneNo + ", Receiver name");

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      // Phone numbers and name go to the native side exactly as given; no format check is made
      // here.
      renreliaSendRecommendingSms(senderPhoneNo, receiverPhoneNo, receiverName, handle);
    }

    [Obsolete("FollowMembers is deprecated.")]
    public static void SendRecommendingEmail(string senderEmail, string receiverEmail, RENRELIASendRecommendingEmailCB callback)
    {
      RENRELIALog.Debug("Send recommending SMS. Sender : " + senderEmail + ", Receiver : " + receiverEmail);

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      // Both addresses are forwarded unchanged, with no format check here.
      renreliaSendRecommendingEmail(senderEmail, receiverEmail, handle);
    }

    [Obsolete("FollowMembers is deprecated, please use RENRELIAAmigo API.")]
    public static void FollowMembers(List<long> memberNos, RENRELIAFollowMembersCB callback)
    {
      RENRELIALog.Debug("Follow members");

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);
      // Member numbers are copied into an array in list order, as in QueryIdpIds.
      long[] array = new long[memberNos.Count];
      int loopCnt = 0;
      foreach (long memberNo in memberNos)
      {
        array[loopCnt] = memberNo;
        loopCnt++;
      }

      renreliaFollowMembers(array, array.Length, handle);
    }

    [Obsolete("BlockMembers is deprecated, please use RENRELIAAmigo API.")]
    public static void BlockMembers(List<long> memberNos, RENRELIABlockMembersCB callback)
    {
      RENRELIALog.Debug("Block members");

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      // Same list-to-array copy as FollowMembers.
      long[] array = new long[memberNos.Count];
      int loopCnt = 0;
      foreach (long memberNo in memberNos)
      {
        array[loopCnt] = memberNo;
        loopCnt++;
      }

      renreliaBlockMembers(array, array.Length, handle);
    }

    [Obsolete("UnfollowMembers is deprecated, please use RENRELIAAmigo API.")]
    public static void UnfollowMembers(List<long> memberNos, RENRELIAUnfollowMembersCB callback)
    {
      RENRELIALog.Debug("Unfollow members");

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      // Same list-to-array copy; the result for this call carries no member list back.
      long[] array = new long[memberNos.Count];
      int loopCnt = 0;
      foreach (long memberNo in memberNos)
      {
        array[loopCnt] = memberNo;
        loopCnt++;
      }

      renreliaUnfollowMembers(array, array.Length, handle);
    }

    [Obsolete("UnblockMembers is deprecated, please use RENRELIAAmigo API.")]
    public static void UnblockMembers(List<long> memberNos, RENRELIAUnblockMembersCB callback)
    {
      RENRELIALog.Debug("Unblock members");

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      // Same list-to-array copy as UnfollowMembers.
      long[] array = new long[memberNos.Count];
      int loopCnt = 0;
      foreach (long memberNo in memberNos)
      {
        array[loopCnt] = memberNo;
        loopCnt++;
      }

      renreliaUnblockMembers(array, array.Length, handle);
    }

    [Obsolete("QueryFollowingMemberCount is deprecated, please use RENRELIAAmigo API.")]
    public static void QueryFollowingMemberCount(RENRELIAQueryFollowingMemberCountCB callback)
    {
      RENRELIALog.Debug("Query following members count");

      // Count queries send nothing but the handle.
      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      renreliaLoadFollowingMemberCount(handle);
    }

    [Obsolete("QueryBlockingMemberCount is deprecated, please use RENRELIAAmigo API.")]
    public static void QueryBlockingMemberCount(RENRELIAQueryBlockingMemberCountCB callback)
    {
      RENRELIALog.Debug("Query blocking members count");

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      renreliaLoadBlockingMemberCount(handle);
    }

    [Obsolete("QueryFollowingMembers is deprecated, please use RENRELIAAmigo API.")]
    public static void QueryFollowingMembers(int index, int count, RENRELIAQueryFollowingMembersCB callback)
    {
      // Index and count are written to the debug log and then forwarded unchanged.
      RENRELIALog.Debug("Query following members. Index : " + index + ", Count : " + count);

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      renreliaLoadFollowingMembers(index, count, handle);
    }

    [Obsolete("QueryBlockingMembers is deprecated, please use RENRELIAAmigo API.")]
    public static void QueryBlockingMembers(int index, int count, RENRELIAQueryBlockingMembersCB callback)
    {
      RENRELIALog.Debug("Query blocking members. Index : " + index + ", Count : " + count);

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      renreliaLoadBlockingMembers(index, count, handle);
    }

    [Obsolete("QueryFollowers is deprecated, please use RENRELIAAmigo API.")]
    public static void QueryFollowers(int index, int count, RENRELIAQueryFollowersCB callback)
    {
      RENRELIALog.Debug("Query followers. Index : " + index + ", Count : " + count);

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      renreliaLoadFollowers(index, count, handle);
    }

    [Obsolete("QueryMembersRecommended is deprecated, please use RENRELIAAmigo API.")]
    public static void QueryMembersRecommended(int gameNo, int index, int count, RENRELIAQueryMembersRecommendedCB callback)
    {
      RENRELIALog.Debug("Query recommended members. Index : " + index + ", Count : " + count);

      // gameNo is forwarded as the first native argument, ahead of the paging values.
      int handle = RENRELIACallbackHandler.RegisterCallback(callback);

      renreliaLoadMembersRecommended(gameNo, index, count, handle);
    }

    [Obsolete("QueryMembersWithNickname is deprecated, please use RENRELIAAmigo API.")]
    public static void QueryMembersWithNickname(string nickname, int index, int count, RENRELIAQueryMembersWithNicknameCB callback)
    {
      // The nickname is written to the debug log as well as forwarded.
      RENRELIALog.Debug("Query members with nickname. Nickname : " + nickname + ", Index : " + index + ", Count : " + count);

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);
      renreliaLoadMembersWithNickname(nickname, index, count, handle);
    }

    [Obsolete("QueryMembersPlayedGame is deprecated, please use RENRELIAAmigo API.")]
    public static void QueryMembersPlayedGame(int gameNo, int index, int count, RENRELIAQueryMembersPlayedGameCB callback)
    {
      RENRELIALog.Debug("Query members played game. Index : " + index + ", Count : " + count);

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);
      // gameNo and paging values are forwarded in the same order the public method takes them.
      renreliaLoadMembersPlayedGame(gameNo, index, count, handle);
    }

    [Obsolete("QueryFollowingMembersPlayedGame is deprecated, please use RENRELIAAmigo API.")]
    public static void QueryFollowingMembersPlayedGame(int gameNo, int index, int count, RENRELIAQueryFollowingMembersPlayedGameCB callback)
    {
      RENRELIALog.Debug("Query following members played game. Index : " + index + ", Count : " + count);

      int handle = RENRELIACallbackHandler.RegisterCallback(callback);
      renreliaLoadFollowingMembersPlayedGame(gameNo, index, count, handle);
    }

    // Android Native
    private static void renreliaFollowMembers(long[] memberNos, int count, int handle)
    {
      // A fresh manager is created for each request and disposed when the using block ends, so no
      // manager outlives a single call.
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        // The Java method is named only by this string, so renaming either side breaks the call
        // without any compile error.
        androidManager.CallStatic("renreliaFollowMembers", memberNos, handle);
      }
    }

    private static void renreliaBlockMembers(long[] memberNos, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaBlockMembers", memberNos, handle);
      }
    }

    private static void renreliaUnfollowMembers(long[] memberNos, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaUnfollowMembers", memberNos, handle);
      }
    }

    private static void renreliaUnblockMembers(long[] memberNos, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaUnblockMembers", memberNos, handle);
      }
    }

    private static void renreliaLoadFollowingMemberCount(int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        // Sends only the handle; the count itself reaches the caller through the registered
        // callback.
        androidManager.CallStatic("renreliaLoadFollowingMemberCount", handle);
      }
    }

    private static void renreliaLoadBlockingMemberCount(int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaLoadBlockingMemberCount", handle);
      }
    }

    private static void renreliaLoadFollowingMembers(int index, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        // Arguments are passed in the order index, count, handle, which the Java method's
        // parameter list has to match.
        androidManager.CallStatic("renreliaLoadFollowingMembers", index, count, handle);
      }
    }

    private static void renreliaLoadBlockingMembers(int index, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaLoadBlockingMembers", index, count, handle);
      }
    }

    private static void renreliaLoadFollowers(int index, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaLoadFollowers", index, count, handle);
      }
    }

    private static void renreliaLoadMembersRecommended(int gameNo, int index, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaLoadMembersRecommended", gameNo, index, count, handle);
      }
    }

    private static void renreliaLoadMembersWithNickname(string nickname, int index, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaLoadMembersWithNickname", nickname, index, count, handle);
      }
    }

    private static void renreliaLoadMembersPlayedGame(int gameNo, int index, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaLoadMembersPlayedGame", gameNo, index, count, handle);
      }
    }

    private static void renreliaLoadFollowingMembersPlayedGame(int gameNo, int index, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaLoadFollowingMembersPlayedGame", gameNo, index, count, handle);
      }
    }

    private static void renreliaSendRecommendingSms(string senderPhoneNo, string receiverPhoneNo, string receiverName, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaSendRecommendingSms", senderPhoneNo, receiverPhoneNo, receiverName, handle);
      }
    }

    private static void renreliaSendRecommendingEmail(string senderEmail, string receiverEmail, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaSendRecommendingEmail", senderEmail, receiverEmail, handle);
      }
    }

    private static void renreliaLoadRENRELIAMemberNos(String[] idpIds, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        // The whole string array is passed as a single argument, followed by the handle.
        androidManager.CallStatic("renreliaLoadRENRELIAMemberNos", idpIds, handle);
      }
    }

    private static void renreliaLoadIdpIds(long[] memberNos, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        androidManager.CallStatic("renreliaLoadIdpIds", memberNos, handle);
      }
    }

    private static void renreliaLoadIdpFriends(int globalIdpNum, int index, int count, int handle)
    {
      using (RENRELIAAndroidManager androidManager = new RENRELIAAndroidManager("RenreliaUnitySocial"))
      {
        // The IDP arrives here already converted to its int value by LoadFriends.
        androidManager.CallStatic("renreliaLoadIdpFriends", globalIdpNum, index, count, handle);
      }
    }
  } // end of class 
} // end of namespace
