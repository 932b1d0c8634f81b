/*
 * Drives RENRELIAAmigo's mate, follower, relation, social point and extra data requests against a
 * scripted native layer. Each request is first checked for the arguments it forwarded to its
 * native method. Then a native answer is played back and the callback recorded for that request is
 * inspected. Answers are flat value arrays built with Values and closed by a Result, so each test
 * also pins down the order in which RENRELIAAmigo reads counts, lists and records off that array.
 */
using System;
using System.Collections.Generic;
using com.evlerel.renrelia.unity;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class AmigoTests
    {
        [Fact]
        public void MateRequestsAnswerEachMembersResult()
        {
            Start();
            // Each entry pairs a request method with the native method it must call and the
            // message that answers it, so one loop covers every relation request here that takes a
            // member list and a RENRELIAAmigoRelationResultCB.
            var requests = new List<Tuple<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>>
            {
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.ProposeMates, "renreliaProposeMates", "onMatesPropose"),
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.AcceptMates, "renreliaAcceptMates", "onMatesAccept"),
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.RejectMates, "renreliaRejectMates", "onMatesReject"),
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.DismissMates, "renreliaDismissMates", "onMatesDismiss"),
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.DeleteMatesProposal, "renreliaDeleteMatesProposal", "onMatesProposalDelete"),
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.BlockMates, "renreliaBlockMates", "onMatesBlock"),
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.BlockProposalMates, "renreliaBlockProposalMates", "onProposalMatesBlock"),
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.CancelBlockMates, "renreliaCancelBlockMates", "onBlockMatesCancel"),
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.RequestSetFollowers, "renreliaSetAmigoFollowers", "onAmigoFollowersSet"),
                Tuple.Create<Action<List<long>, RENRELIAAmigo.RENRELIAAmigoRelationResultCB>, string, string>(RENRELIAAmigo.DismissFollowers, "renreliaDismissAmigoFollowers", "onAmigoFollowersDismiss"),
            };
            foreach (var request in requests)
            {
                // Recorder.For builds a callback of the given delegate type and hands back,
                // through out, the recorder that logs its invocations. A fresh one per pass keeps
                // earlier passes out of the checks below.
                request.Item1(new List<long> { 8L, 9L }, Recorder.For<RENRELIAAmigo.RENRELIAAmigoRelationResultCB>(out Recorder recorder));
                // The member list must reach the native method as its first argument, with the
                // same members in the same order.
                Assert.Equal(new[] { 8L, 9L }, Call(request.Item2).Args[0]);
                // The payload is a count of 2 followed by one triple per result: member 1 against
                // 8 with code 0, then member 1 against 9 with code 5. The checks below expect that
                // second triple back, with its code read as RESULT_ALREADY_MATE.
                Answer(request.Item2, request.Item3, Values(new object[] { 2, 1L, 8L, 0, 1L, 9L, 5 }, Result()));

                // OnReceive carries the parsed result list as its first argument.
                var results = (List<RENRELIAAmigo.RENRELIAAmigoRelationResult>)recorder.Single("OnReceive")[0];
                Assert.Equal(2, results.Count);
                Assert.Equal(1L, results[1].MemberNo);
                Assert.Equal(9L, results[1].OpponentMemberNo);
                Assert.Equal(RENRELIAAmigo.RelationResultType.RESULT_ALREADY_MATE, results[1].Result);
            }

            // Auto add takes the plainer RENRELIAAmigoCB, and its answer carries only a Result, so
            // the only thing checked is a single OnResult call.
            RENRELIAAmigo.RequestAutoAddMates(new List<long> { 8L }, Recorder.For<RENRELIAAmigo.RENRELIAAmigoCB>(out Recorder auto));
            Assert.Equal(new[] { 8L }, Call("renreliaAutoAddMates").Args[0]);
            Answer("renreliaAutoAddMates", "onAutoAddMates", Result());
            Assert.Single(auto.Calls, c => c.Key == "OnResult");
        }

        [Fact]
        public void ListsAndCountsOfMates()
        {
            Start();
            var proposedToMe = RENRELIAAmigo.ProposedType.PROPOSED_TO_ME;
            RENRELIAAmigo.QueryProposedMatesCount(proposedToMe, Recorder.For<RENRELIAAmigo.RENRELIAAmigoMatesCountCB>(out Recorder c1));
            // PROPOSED_TO_ME is expected to be forwarded to the native layer as 1.
            Assert.Equal(1, Call("renreliaLoadProposedMatesCount").Args[0]);
            // Each count query gets a different answer, 1 through 5 in call order, so the loop
            // below can tell which recorder received which answer.
            Answer("renreliaLoadProposedMatesCount", "onProposedMatesCountLoad", Values(new object[] { 1L }, Result()));
            RENRELIAAmigo.QueryAmigoMatesCount(Recorder.For<RENRELIAAmigo.RENRELIAAmigoMatesCountCB>(out Recorder c2));
            Answer("renreliaLoadAmigoMatesCount", "onAmigoMatesCountLoad", Values(new object[] { 2L }, Result()));
            RENRELIAAmigo.QueryAmigoBlockingMembersCount(Recorder.For<RENRELIAAmigo.RENRELIAAmigoMatesCountCB>(out Recorder c3));
            Answer("renreliaLoadAmigoBlockingMembersCount", "onAmigoBlockingMembersCountLoad", Values(new object[] { 3L }, Result()));
            RENRELIAAmigo.QueryFollowingCount(RENRELIAAmigo.FollowingType.MUTUAL_FOLLOW, Recorder.For<RENRELIAAmigo.RENRELIAAmigoMatesCountCB>(out Recorder c4));
            // MUTUAL_FOLLOW is expected to be forwarded as 2.
            Assert.Equal(2, Call("renreliaLoadAmigoFollowingCount").Args[0]);
            Answer("renreliaLoadAmigoFollowingCount", "onAmigoFollowingCountLoad", Values(new object[] { 4L }, Result()));
            RENRELIAAmigo.QueryMatesLimitCount(Recorder.For<RENRELIAAmigo.RENRELIAAmigoMatesCountCB>(out Recorder c5));
            Answer("renreliaLoadMatesLimitCount", "onMatesLimitCountLoad", Values(new object[] { 5L }, Result()));
            long count = 1L;
            // count starts at 1 and rises by one per recorder, so c1 must hold 1 and c5 must hold
            // 5; a swapped answer shows up as a mismatch.
            foreach (Recorder r in new[] { c1, c2, c3, c4, c5 }) Assert.Equal(count++, r.Single("OnReceive")[0]);

            RENRELIAAmigo.QueryProposedMates(proposedToMe, 0L, 10L, Recorder.For<RENRELIAAmigo.RENRELIAAmigoMatesCB>(out Recorder l1));
            // Only the first three arguments are checked: the type code followed by the two
            // numbers exactly as passed.
            Assert.Equal(new object[] { 1, 0L, 10L }, Call("renreliaLoadProposedMates").Args[..3]);
            // List answers are a count of 1 followed by that many member numbers. This one gives
            // member 11, and the next three queries get 12, 13 and 14.
            Answer("renreliaLoadProposedMates", "onProposedMatesLoad", Values(new object[] { 1, 11L }, Result()));
            RENRELIAAmigo.QueryAmigoMates(0L, 10L, Recorder.For<RENRELIAAmigo.RENRELIAAmigoMatesCB>(out Recorder l2));
            Answer("renreliaLoadAmigoMates", "onAmigoMatesLoad", Values(new object[] { 1, 12L }, Result()));
            RENRELIAAmigo.QueryAmigoBlockingMembers(0L, 10L, Recorder.For<RENRELIAAmigo.RENRELIAAmigoMatesCB>(out Recorder l3));
            Answer("renreliaLoadAmigoBlockingMembers", "onAmigoBlockingMembersLoad", Values(new object[] { 1, 13L }, Result()));
            RENRELIAAmigo.QueryFollowingList(RENRELIAAmigo.FollowingType.FOLLOWER, 5L, 10L, Recorder.For<RENRELIAAmigo.RENRELIAAmigoMatesCB>(out Recorder l4));
            // FOLLOWER is expected to go out as 0, with 5 and 10 passed through unchanged.
            Assert.Equal(new object[] { 0, 5L, 10L }, Call("renreliaLoadAmigoFollowingList").Args[..3]);
            Answer("renreliaLoadAmigoFollowingList", "onAmigoFollowingListLoad", Values(new object[] { 1, 14L }, Result()));
            long member = 11L;
            // member runs from 11 to 14, so each recorder must hold a one-member list matching its
            // own answer.
            foreach (Recorder r in new[] { l1, l2, l3, l4 }) Assert.Equal(new List<long> { member++ }, r.Single("OnReceive")[0]);
        }

        [Fact]
        public void RelationsAndAllRelations()
        {
            Start();
            RENRELIAAmigo.QueryRelations(new List<long> { 9L }, Recorder.For<RENRELIAAmigo.RENRELIAAmigoRelationsCB>(out Recorder relations));
            // The relation payload is a count of 1, then per record: group id, member, opponent,
            // relation code, social point, extra data and registration date, in that order, as the
            // field checks below bear out.
            Answer("renreliaLoadAmigoRelations", "onAmigoRelationsLoad", Values(new object[] { 1, "g1", 1L, 9L, 1, 50L, "x", "20261201" }, Result()));
            RENRELIAAmigo.QueryRelationsAll(new List<long> { 9L }, Recorder.For<RENRELIAAmigo.RENRELIAAmigoRelationsCB>(out Recorder all));
            // The all-relations variant calls its own native method but forwards the member list
            // in the same position.
            Assert.Equal(new[] { 9L }, Call("renreliaLoadAmigoRelationsAll").Args[0]);
            Answer("renreliaLoadAmigoRelationsAll", "onAmigoRelationsAllLoad", Values(new object[] { 1, "g2", 1L, 9L, 3, 0L, "", "20261202" }, Result()));

            var info = Assert.Single((List<RENRELIAAmigo.RENRELIAAmigoRelationInfo>)relations.Single("OnReceive")[0]);
            // Both arrays follow payload order, so a parsing shift moves a value into the wrong
            // slot and the comparison fails. Relation code 1 is expected to come back as
            // RELATION_MATE_PROPOSED.
            Assert.Equal(new object[] { "g1", 1L, 9L, RENRELIAAmigo.RelationCode.RELATION_MATE_PROPOSED, 50L, "x", "20261201" },
                new object[] { info.GroudId, info.MemberNo, info.OpponentMemberNo, info.Code, info.SocialPoint, info.ExtraData, info.RegDate });
            info = Assert.Single((List<RENRELIAAmigo.RENRELIAAmigoRelationInfo>)all.Single("OnReceive")[0]);
            // Relation code 3 in the second payload is expected to come back as
            // RELATION_MATE_BLOCK.
            Assert.Equal(RENRELIAAmigo.RelationCode.RELATION_MATE_BLOCK, info.Code);
            Assert.Equal("20261202", info.RegDate);
        }

        [Fact]
        public void SocialPointAndExtraDataAreSetAndQueried()
        {
            Start();
            RENRELIAAmigo.RequestSetSocialPoint(RENRELIAAmigo.SocialPointType.SOCIAL_POINT_UPDATE, 9L, 70L, Recorder.For<RENRELIAAmigo.RENRELIAAmigoCB>(out Recorder setPoint));
            // SOCIAL_POINT_UPDATE is expected to be forwarded as 1, followed by the opponent 9 and
            // the point 70.
            Assert.Equal(new object[] { 1, 9L, 70L }, Call("renreliaSetSocialPoint").Args[..3]);
            Answer("renreliaSetSocialPoint", "onSocialPointSet", Result());
            RENRELIAAmigo.QuerySocialPoint(9L, Recorder.For<RENRELIAAmigo.RENRELIAAmigoQuerySocialPointCB>(out Recorder point));
            Answer("renreliaLoadSocialPoint", "onSocialPointLoad", Values(new object[] { 70L }, Result()));
            RENRELIAAmigo.RequestSetExtraData(9L, "note", Recorder.For<RENRELIAAmigo.RENRELIAAmigoCB>(out Recorder setExtra));
            // The extra data request forwards the opponent first and the text second.
            Assert.Equal(new object[] { 9L, "note" }, Call("renreliaSetAmigoExtraData").Args[..2]);
            Answer("renreliaSetAmigoExtraData", "onAmigoExtraDataSet", Result());
            RENRELIAAmigo.QueryExtraData(9L, Recorder.For<RENRELIAAmigo.RENRELIAAmigoQueryExtraDataCB>(out Recorder extra));
            Answer("renreliaLoadAmigoExtraData", "onAmigoExtraDataLoad", Values(new object[] { "note" }, Result()));

            // The set requests are answered with only a Result, so exactly one call on each
            // recorder is all there is to check.
            Assert.Single(setPoint.Calls);
            Assert.Single(setExtra.Calls);
            Assert.Equal(70L, point.Single("OnReceive")[0]);
            Assert.Equal("note", extra.Single("OnReceive")[0]);
        }
    }
}
