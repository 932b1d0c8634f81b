using UnityEngine;
using System.Collections.Generic;
using EVDANO.Renrelia;

/// <summary>
/// Static wrappers over the Java class "RenreliaUnityAmigo". Each public method logs, registers its
/// callback to get an int handle, then forwards the request. Results never come back as return
/// values; they arrive later through the callback tied to that handle.
/// </summary>
public class RENRELIAAmigo
{
	/// <summary>
	/// The relation code for RENRELIAAmigoRelationInfo.
	/// </summary>
	public enum RelationCode
	{
		/// <summary>
		/// These members number 0 to 4 in declaration order, so inserting or reordering members
		/// changes the number behind each existing name.
		/// </summary>
		RELATION_MATE = 0, 
		RELATION_MATE_PROPOSED,
		RELATION_MATE_PROPOSAL_BLOCK,
		RELATION_MATE_BLOCK,
		RELATION_NONE
	};
	
	/// <summary>
	/// The relation result type for RENRELIAAmigoRelationResult.
	/// </summary>
	public enum RelationResultType
	{
		/// <summary>
		/// Numbered 0 to 6 in declaration order. Adding or reordering members shifts the value
		/// behind every later name.
		/// </summary>
		RESULT_SUCCESS = 0,
		RESULT_SYSTEM_ERROR,
		RESULT_ALREADY_ACCEPTED,
		RESULT_ALREADY_REQUESTED,
		RESULT_ALREADY_BLOCKED,
		RESULT_ALREADY_MATE,
		RESULT_NO_MATE
	};
	
	/// <summary>
	/// The proposed type.
	/// </summary>
	public enum ProposedType
	{
		/// <summary>
		/// Sent to Java as its int value (PROPOSED_FROM_ME = 0, PROPOSED_TO_ME = 1), so the member
		/// order is part of the contract with the Java side.
		/// </summary>
		PROPOSED_FROM_ME = 0, 
		PROPOSED_TO_ME
	};
	
	/// <summary>
	/// The type of social point.
	/// </summary>
	public enum SocialPointType
	{
		/// <summary>
		/// Sent as an int in RequestSetSocialPoint (SOCIAL_POINT_ADD = 0, SOCIAL_POINT_UPDATE = 1).
		/// Keep the order stable.
		/// </summary>
		SOCIAL_POINT_ADD = 0,
		SOCIAL_POINT_UPDATE
	};

	/// <summary>
	/// Followers, Followees are specified.
	/// </summary>
	public enum FollowingType
	{
		/// <summary>
		/// Sent as an int to the following count and list calls (FOLLOWER = 0, FOLLOWEE = 1,
		/// MUTUAL_FOLLOW = 2). Reordering changes what Java receives.
		/// </summary>
		FOLLOWER = 0,
		FOLLOWEE,
		MUTUAL_FOLLOW
	}
	
	/// <summary>
	/// Contains the result of associating with a mate.
	/// </summary>
	public class RENRELIAAmigoRelationResult
	{
		/// <summary>
		/// (Required) The sequence number of the mate
		/// </summary>
		public long MemberNo{
			get;
			set;
		}
		
		/// <summary>
		/// (Required) the sequence number of the opponent
		/// </summary>
		public long OpponentMemberNo{
			get;
			set;
		}
		
		/// <summary>
		/// (Required) result type
		/// </summary>
		public RelationResultType Result{
			get;
			set;
		}
	}

	/// <summary>
	/// Contains information about the relationship between you and your opponent.
	/// </summary>
	public class RENRELIAAmigoRelationInfo
	{
		/// <summary>
		/// (Required) ID of the gameId
		/// </summary>
		public string GroudId{
			get;
			set;
		}

		/// <summary>
		/// (Required) The sequence number of the mate
		/// </summary>
		public long MemberNo{
			get;
			set;
		}
		
		/// <summary>
		/// (Required) the sequence number of the opponent
		/// </summary>
		public long OpponentMemberNo{
			get;
			set;
		}

		/// <summary>
		/// (Required) The related code
		/// </summary>
		public RelationCode Code{
			get;
			set;
		}
		
		/// <summary>
		/// (Required) Social Point
		/// </summary>
		public long SocialPoint{
			get;
			set;
		}

		/// <summary>
		/// (Required) Additional data
		/// </summary>
		public string ExtraData{
			get;
			set;
		}

		/// <summary>
		/// (Required) a mate is registered in an amigo time
		/// </summary>
		public string RegDate{ 
			get;
			set;
		} 
	}
	
	/// <summary>
	/// A callback interface to get relationship status.
	/// </summary>
	public interface RENRELIAAmigoRelationResultCB
	{
		/// <summary>
		/// Called when results are received.
		/// </summary>
		///
		/// <param name="relationResultList">(Required) relationship list</param>
		/// <param name="result">(Required) processing result (status, message)</param>
		void OnReceive(List<RENRELIAAmigoRelationResult> relationResultList, RENRELIAResult result);
	}

	/// <summary>
	/// Callback interface to obtain the history of My Relation
	/// </summary>
	public interface RENRELIAAmigoRelationsCB
	{
		/// <summary>
		/// Called when results are received.
		/// </summary>
		///
		/// <param name="relationInfos">(Required) relationship list</param>
		/// <param name="result">(Required) processing result (status, message)</param>
		void OnReceive(List<RENRELIAAmigoRelationInfo> relationInfos, RENRELIAResult result);
	}
	
	/// <summary>
	/// Callback interface obtainable Amigo List
	/// </summary>
	public interface RENRELIAAmigoMatesCB
	{
		/// <summary>
		/// Called when results are received.
		/// </summary>
		///
		/// <param name="memberNos">Relevant user sequence number list(Required) </param>
		/// <param name="result">(Required) processing result (status, message)</param>
		void OnReceive(List<long> memberNos, RENRELIAResult result);
	}
	
	/// <summary>
	/// Callback interface to get the mate number
	/// </summary>
	public interface RENRELIAAmigoMatesCountCB
	{
		/// <summary>
		/// Called when results are received.
		/// </summary>
		///
		/// <param name="count">related persons count</param>
		/// <param name="result">(Required) processing result (status, message)</param>
		void OnReceive(long count, RENRELIAResult result);
	}
	
	/// <summary>
	/// Callback interface obtain status
	/// </summary>
	public interface RENRELIAAmigoCB
	{
		/// <summary>
		/// Called when results are received.
		/// </summary>
		///
		/// <param name="result">(Required) processing result (status, message)</param>
		void OnResult(RENRELIAResult result);
	}
	
	/// <summary>
	/// Callback interface obtain social points
	/// </summary>
	public interface RENRELIAAmigoQuerySocialPointCB
	{
		/// <summary>
		/// Called when results are received.
		/// </summary>
		///
		/// <param name="socialPoint">Social points</param>
		/// <param name="result">(Required) processing result (status, message)</param>
		void OnReceive(long socialPoint, RENRELIAResult result);
	}

	/// <summary>
	/// Callback interface obtain extraData
	/// </summary>
	public interface RENRELIAAmigoQueryExtraDataCB
	{
		/// <summary>
		/// Called when results are received.
		/// </summary>
		///
		/// <param name="extraData">extraData</param>
		/// <param name="result">(Required) processing result (status, message)</param>
		void OnReceive(string extraData, RENRELIAResult result);
	}

	/// <summary>
	/// Propose mates.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number  (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void ProposeMates(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		// Every list-taking method below follows the same sequence: register the callback, copy
		// the list into a long[], forward.
		RENRELIALog.Debug("Propose mates");

		// The handle has to exist before the forward call because it is one of its arguments. It
		// is the only link between this request and the callback that later receives the result.
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// The array is sized from Count. An empty list yields a zero-length array that is still
		// forwarded. A null list throws here, and nothing is sent to Java.
		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		// Copies in list order, so tmpList[i] equals memberNos[i]. Changing the list from inside
		// the loop makes List<T> throw InvalidOperationException.
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}

		// tmpList.Length is the element count; for an empty list this is 0.
		renreliaProposeMates(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Accept mates.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void AcceptMates(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		RENRELIALog.Debug("Accept mates");
		// Same register, copy, forward sequence as ProposeMates; only the Java method differs.
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		
		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}
		
		renreliaAcceptMates(tmpList, tmpList.Length, handle);
	}
	
	/// <summary>
	/// Reject mates.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void RejectMates(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		RENRELIALog.Debug("Reject mates");

		// Same sequence as ProposeMates. Each member's outcome comes back as one
		// RENRELIAAmigoRelationResult in the callback list.
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}

		renreliaRejectMates(tmpList, tmpList.Length, handle);
	}
	
	/// <summary>
	/// Dismiss mates.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void DismissMates(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		RENRELIALog.Debug("Dismiss mates");
		// Same sequence as ProposeMates, forwarded to "renreliaDismissMates".
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}

		renreliaDismissMates(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Delete mates proposal.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void DeleteMatesProposal(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		RENRELIALog.Debug("Delete mates proposal");

		// Same sequence as ProposeMates, forwarded to "renreliaDeleteMatesProposal".
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}

		renreliaDeleteMatesProposal(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Block mates.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void BlockMates(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		RENRELIALog.Debug("Block mates");

		// Same sequence as ProposeMates, forwarded to "renreliaBlockMates".
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}

		renreliaBlockMates(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Querys the proposed mates count.
	/// </summary>
	///
	/// <param name="type">Type to be obtained (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void QueryProposedMatesCount(ProposedType type, RENRELIAAmigoMatesCountCB callback)
	{
		RENRELIALog.Debug(string.Format("Load proposed mates count. Type : {0}", type));

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// The enum goes across as its int value; see ProposedType for the numbers.
		renreliaLoadProposedMatesCount((int)type, handle);
	}

	/// <summary>
	/// Querys the proposed mates.
	/// </summary>
	///
	/// <param name="type">Type to be obtained (Required) </param>
	/// <param name="index">Index to be used with paging (Required) </param>
	/// <param name="count">Amount to be used with paging (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void QueryProposedMates(ProposedType type, long index, long count, RENRELIAAmigoMatesCB callback)
	{
		// index and count are logged and forwarded unchanged, with no range check here. Zero or
		// negative values reach Java as given.
		RENRELIALog.Debug(string.Format("Load proposed mates. Type : {0}, Index : {1}, Count : {2}", type, index, count));

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// Argument order must match the Java method: type, index, count, handle.
		renreliaLoadProposedMates((int)type, index, count, handle);
	}

	/// <summary>
	/// Querys the amigo mates count.
	/// </summary>
	///
	/// <param name="callback">Callback (Required)</param>
	public static void QueryAmigoMatesCount(RENRELIAAmigoMatesCountCB callback)
	{
		RENRELIALog.Debug("Load amigo mates count");

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		
		// Takes no input besides the handle; the count arrives as a long in
		// RENRELIAAmigoMatesCountCB.
		renreliaLoadAmigoMatesCount(handle);
	}

	/// <summary>
	/// Querys the amigo mates.
	/// </summary>
	///
	/// <param name="index">Index to be used with paging (Required) </param>
	/// <param name="count">Amount to be used with paging (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void QueryAmigoMates(long index, long count, RENRELIAAmigoMatesCB callback)
	{
		RENRELIALog.Debug(string.Format("Load amigo mates. Index : {0}, Count : {1}", index, count));
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// Paging values are passed through as long without adjustment. For example, index 20 with
		// count 10 is sent as exactly 20 and 10.
		renreliaLoadAmigoMates(index, count, handle);
	}

	/// <summary>
	/// Querys the amigo blocking members count.
	/// </summary>
	///
	/// <param name="callback">Callback (Required)</param>
	public static void QueryAmigoBlockingMembersCount(RENRELIAAmigoMatesCountCB callback)
	{
		RENRELIALog.Debug("Load amigo blocking mates count");

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// Shares RENRELIAAmigoMatesCountCB with the mates count query, so one callback type serves
		// both counts.
		renreliaLoadAmigoBlockingMembersCount(handle);
	}

	/// <summary>
	/// Querys the amigo blocking members.
	/// </summary>
	///
	/// <param name="index">Index to be used with paging (Required) </param>
	/// <param name="count">Amount to be used with paging (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void QueryAmigoBlockingMembers(long index, long count, RENRELIAAmigoMatesCB callback)
	{
		RENRELIALog.Debug(string.Format("Load amigo blocking members. Index : {0}, Count : {1}", index, count));

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// Shares RENRELIAAmigoMatesCB with QueryAmigoMates; the callback receives member numbers
		// only.
		renreliaLoadAmigoBlockingMembers(index, count, handle);
	}

	/// <summary>
	/// Querys the relations.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void QueryRelations(List<long> memberNos, RENRELIAAmigoRelationsCB callback)
	{
		RENRELIALog.Debug("Load relations");

		// Same register, copy, forward sequence. The result is a RENRELIAAmigoRelationInfo list
		// rather than a RENRELIAAmigoRelationResult list.
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}

		renreliaLoadAmigoRelations(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Update social point.
	/// </summary>
	///
	/// <param name="type">Update type (Required) </param>
	/// <param name="memberNo">The member sequence number to set (Required) </param>
	/// <param name="socialPoint">The social point to set (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void RequestSetSocialPoint(SocialPointType type, long memberNo, long socialPoint, RENRELIAAmigoCB callback)
	{
		// Both type and socialPoint are written to the debug log before the request is sent.
		RENRELIALog.Debug(string.Format("Set social point. Type : {0}, Member no : {1}, Point : {2}", type, memberNo, socialPoint));

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// type is sent as its int value (ADD = 0, UPDATE = 1), followed by memberNo, socialPoint
		// and handle in that order.
		renreliaSetSocialPoint((int)type, memberNo, socialPoint, handle);
	}

	/// <summary>
	/// Querys the social point.
	/// </summary>
	///
	/// <param name="memberNo">The member sequence number to load (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void QuerySocialPoint(long memberNo, RENRELIAAmigoQuerySocialPointCB callback)
	{
		RENRELIALog.Debug(string.Format("Load social point. Member no : {0}", memberNo));

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// The point arrives as a long in RENRELIAAmigoQuerySocialPointCB.
		renreliaLoadSocialPoint(memberNo, handle);
	}

	/// <summary>
	/// Updates the extra data.
	/// </summary>
	///
	/// <param name="memberNo">The member sequence number to set (Required) </param>
	/// <param name="extraData">The extra data to add (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void RequestSetExtraData(long memberNo, string extraData, RENRELIAAmigoCB callback)
	{
		// The full extraData text is written to the debug log.
		RENRELIALog.Debug(string.Format("Set extra data. Member no : {0}, Extra data : {1}", memberNo, extraData));
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// The string is forwarded as given; no length or content check is made here.
		renreliaSetAmigoExtraData(memberNo, extraData, handle);
	}

	/// <summary>
	/// Gets the extra data.
	/// </summary>
	///
	/// <param name="memberNo">The member sequence number to load (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void QueryExtraData(long memberNo, RENRELIAAmigoQueryExtraDataCB callback)
	{
		RENRELIALog.Debug(string.Format("Load extra data. Member no : {0}", memberNo));

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		renreliaLoadAmigoExtraData(memberNo, handle);
	}

	/// <summary>
	/// Querys the relations all.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void QueryRelationsAll(List<long> memberNos, RENRELIAAmigoRelationsCB callback)
	{
		RENRELIALog.Debug("Load relation all");

		// Uses the same callback type as QueryRelations but forwards to a different Java method,
		// "renreliaLoadAmigoRelationsAll".
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}

		renreliaLoadAmigoRelationsAll(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Add followers.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void RequestSetFollowers(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		RENRELIALog.Debug("Set followers");
		// Same register, copy, forward sequence, forwarded to "renreliaSetAmigoFollowers".
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		
		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}
		
		renreliaSetAmigoFollowers(tmpList, tmpList.Length, handle);
	}
	
	/// <summary>
	/// Dismiss followers.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void DismissFollowers(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		RENRELIALog.Debug("Dismiss followers");
		// Same sequence, forwarded to "renreliaDismissAmigoFollowers".
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		
		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}
		
		renreliaDismissAmigoFollowers(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Query followers
	/// </summary>
	///
	/// <param name="type">Type to be loaded (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void QueryFollowingCount(FollowingType type, RENRELIAAmigoMatesCountCB callback)
	{
		RENRELIALog.Debug(string.Format("Load following count. Type : {0}", type));

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		
		// The FollowingType is sent as its int value; see the enum for the numbers.
		renreliaLoadAmigoFollowingCount((int)type, handle);
	}

	/// <summary>
	/// Load followers.
	/// </summary>
	///
	/// <param name="type">Type to be loaded (Required) </param>
	/// <param name="index">Index to be used with paging (Required) </param>
	/// <param name="count">Amount to be used with paging (Required) </param>
	/// <param name="callback">Callback (Required)</param>
	public static void QueryFollowingList(FollowingType type, long index, long count, RENRELIAAmigoMatesCB callback)
	{
		RENRELIALog.Debug(string.Format("Load following list. Type : {0}, Index : {1}, Count : {2}", type, index, count));
		
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);
		
		// Argument order must match the Java method: type, index, count, handle.
		renreliaLoadAmigoFollowingList((int)type, index, count, handle);
	}

	/// <summary>
	/// Gets the mates limit count.
	/// </summary>
	///
	/// <param name="callback">Callback (Required)</param>
	public static void QueryMatesLimitCount(RENRELIAAmigoMatesCountCB callback)
	{
		RENRELIALog.Debug("Load mates limit count");

		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		// The limit arrives as a long in RENRELIAAmigoMatesCountCB, the same callback type used
		// for the other counts.
		renreliaLoadMatesLimitCount(handle);
	}

	/// <summary>
	/// Block proposal mates.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void BlockProposalMates(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		RENRELIALog.Debug("Block proposal mates");

		// Same register, copy, forward sequence, forwarded to "renreliaBlockProposalMates".
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}

		renreliaBlockProposalMates(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Cancel block mates.
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void CancelBlockMates(List<long> memberNos, RENRELIAAmigoRelationResultCB callback)
	{
		RENRELIALog.Debug("Cancel block mates");

		// Same sequence, forwarded to "renreliaCancelBlockMates".
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index++;
		}

		renreliaCancelBlockMates(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Add mates automatically
	/// </summary>
	///
	/// <param name="memberNos">The list of member sequence number (Required)</param>
	/// <param name="callback">Callback (Required)</param>
	public static void RequestAutoAddMates(List<long> memberNos,RENRELIAAmigoCB callback)
	{
		RENRELIALog.Debug("Add mates automatically");

		// Takes RENRELIAAmigoCB, so the caller gets one overall result, not a result per member.
		int handle = RENRELIACallbackHandler.RegisterCallback(callback);

		long[] tmpList = new long[memberNos.Count];
		int index = 0;
		foreach(long memberNo in memberNos)
		{
			tmpList[index] = memberNo;
			index ++;
		}

		renreliaAutoAddMates(tmpList, tmpList.Length, handle);
	}

	/// <summary>
	/// Proposes the mates.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaProposeMates(long[] memberNos, int count, int handle)
	{
		// A new manager is created on every call and none is kept between calls. The using block
		// disposes it when the block ends, even if CallStatic throws.
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			// Java receives the array itself, so the element count travels with it. The first
			// string must match the Java static method name exactly.
			a.CallStatic("renreliaProposeMates", memberNos, handle);
		}
	}

	/// <summary>
	/// Accepts the mates.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaAcceptMates(long[] memberNos, int count, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaAcceptMates", memberNos, handle);
		}
	}

	/// <summary>
	/// Rejects the mates.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaRejectMates(long[] memberNos, int count, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaRejectMates", memberNos, handle);
		}
	}

	/// <summary>
	/// Dismisses the mates.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaDismissMates(long[] memberNos, int count, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaDismissMates", memberNos, handle);
		}
	}

	/// <summary>
	/// Deletes the mates proposal.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaDeleteMatesProposal(long[] memberNos, int count, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaDeleteMatesProposal", memberNos, handle);
		}
	}

	/// <summary>
	/// Blocks the mates.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaBlockMates(long[] memberNos, int count, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaBlockMates", memberNos, handle);
		}
	}

	/// <summary>
	/// Loads the proposed mates count.
	/// </summary>
	///
	/// <param name="proposedType">取得するリストのタイプ</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadProposedMatesCount(int proposedType, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			// proposedType is already the int value of ProposedType.
			a.CallStatic("renreliaLoadProposedMatesCount", proposedType, handle);
		}
	}

	/// <summary>
	/// Loads the proposed mates.
	/// </summary>
	///
	/// <param name="proposedType">取得するリストのタイプ</param>
	/// <param name="index">ページング用インデックス</param>
	/// <param name="count">ページング用アイテム数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadProposedMates(int proposedType, long index, long count, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			// The argument order here defines what the Java method receives: type, index, count,
			// handle.
			a.CallStatic("renreliaLoadProposedMates", proposedType, index, count, handle);
		}
	}

	/// <summary>
	/// Loads the amigo mates count.
	/// </summary>
	///
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadAmigoMatesCount(int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadAmigoMatesCount", handle);
		}
	}

	/// <summary>
	/// Loads the amigo mates.
	/// </summary>
	///
	/// <param name="index">ページング用インデックス</param>
	/// <param name="count">ページング用アイテム数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadAmigoMates(long index, long count, int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadAmigoMates", index, count, handle);
		}
	}

	/// <summary>
	/// Loads the amigo blocking members count.
	/// </summary>
	///
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadAmigoBlockingMembersCount(int handle)
	{
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadAmigoBlockingMembersCount", handle);
		}
	}

	/// <summary>
	/// Loads the amigo blocking members.
	/// </summary>
	///
	/// <param name="index">ページング用インデックス</param>
	/// <param name="count">ページング用アイテム数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadAmigoBlockingMembers(long index, long count, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadAmigoBlockingMembers", index, count, handle);
		}
	}

	/// <summary>
	/// Loads the amigo relations.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadAmigoRelations(long[] memberNos, int count, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadAmigoRelations", memberNos, handle);
		}
	}

	/// <summary>
	/// Sets the social point.
	/// </summary>
	///
	/// <param name="socialPointType">ソーシャルポイントタイプ</param>
	/// <param name="memberNo">会員番号</param>
	/// <param name="socialPoint">ソーシャルポイント</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaSetSocialPoint(int socialPointType, long memberNo, long socialPoint, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			// Order is type, memberNo, socialPoint, handle. Swapping the two longs would still
			// compile.
			a.CallStatic("renreliaSetSocialPoint", socialPointType, memberNo, socialPoint, handle);
		}
	}

	/// <summary>
	/// Loads the social point.
	/// </summary>
	///
	/// <param name="memberNo">会員番号</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadSocialPoint(long memberNo, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadSocialPoint", memberNo, handle);
		}
	}

	/// <summary>
	/// Sets the amigo extra data.
	/// </summary>
	///
	/// <param name="memberNo">会員番号</param>
	/// <param name="extraData">追加のデータ</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaSetAmigoExtraData(long memberNo, string extraData, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			// extraData is passed as a string argument alongside memberNo and handle.
			a.CallStatic("renreliaSetAmigoExtraData", memberNo, extraData, handle);
		}
	}

	/// <summary>
	/// Loads the amigo extra data.
	/// </summary>
	///
	/// <param name="memberNo">会員番号</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadAmigoExtraData(long memberNo, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadAmigoExtraData", memberNo, handle);
		}
	}

	/// <summary>
	/// Loads the amigo relations all.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadAmigoRelationsAll(long[] memberNos, int count, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadAmigoRelationsAll", memberNos, handle);
		}
	}

	/// <summary>
	/// Sets the amigo followers.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaSetAmigoFollowers(long[] memberNos, int count, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaSetAmigoFollowers", memberNos, handle);
		}
	}
	
	/// <summary>
	/// Dismisses the amigo followers.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaDismissAmigoFollowers(long[] memberNos, int count, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaDismissAmigoFollowers", memberNos, handle);
		}
	}

	/// <summary>
	/// Loads the amigo following count.
	/// </summary>
	///
	/// <param name="followingType">Following type.</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadAmigoFollowingCount(int followingType, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadAmigoFollowingCount", followingType, handle);
		}
	}

	/// <summary>
	/// Loads the amigo following list.
	/// </summary>
	///
	/// <param name="followingType">Following type.</param>
	/// <param name="index">ページング用インデックス</param>
	/// <param name="count">ページング用アイテム数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadAmigoFollowingList(int followingType, long index, long count, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			// Order is followingType, index, count, handle.
			a.CallStatic("renreliaLoadAmigoFollowingList", followingType, index, count, handle);
		}
	}

	/// <summary>
	/// Loads the mates limit count.
	/// </summary>
	///
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaLoadMatesLimitCount(int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaLoadMatesLimitCount", handle);
		}
	}

	/// <summary>
	/// Blocks the proposal mates.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaBlockProposalMates(long[] memberNos, int count, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaBlockProposalMates",memberNos, handle);
		}
	}

	/// <summary>
	/// Cancels the block mates.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaCancelBlockMates(long[] memberNos, int count, int handle)
	{
		
		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaCancelBlockMates", memberNos, handle);
		}
	}

	/// <summary>
	/// Auto add mates.
	/// </summary>
	///
	/// <param name="memberNos">引数のリスト</param>
	/// <param name="count">要素数</param>
	/// <param name="handle">コールバックのハンドラ</param>
	private static void renreliaAutoAddMates(long[] memberNos, int count, int handle)
	{

		using(RENRELIAAndroidManager a = new RENRELIAAndroidManager("RenreliaUnityAmigo"))
		{
			a.CallStatic("renreliaAutoAddMates", memberNos, handle);
		}
	}
}
