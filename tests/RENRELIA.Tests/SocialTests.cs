/*
 * Tests for the social API: member-number and IdP-id lookups, friend loading, follow and block,
 * counts, paged member queries and recommendation messages. Each query issues a named native call,
 * and the test checks its arguments through Call(name).Args. The test then feeds back a payload
 * with Answer and checks what the typed callback received. Payloads built with Values list a count
 * first, then that many entries, then a result. The shape decides whether a callback receives a
 * dictionary, a list of numbers, a count or wrapped friend profiles. Friend profiles are native
 * handles that are read through getters and freed by Dispose.
 */
using System.Collections.Generic;
using com.evlerel.renrelia.unity;
using EVDANO.Renrelia;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class SocialTests
    {
        [Fact]
        public void MemberNosIdpIdsAndFriendsAreQueried()
        {
            Start();
            // The IdP id list is passed to the native call as given.
            // Call("renreliaLoadRENRELIAMemberNos").Args[0] is compared with the input below.
            RENRELIASocial.QueryRENRELIAMemberNos(new List<string> { "fb-1" }, Recorder.For<RENRELIASocial.RENRELIAQueryRENRELIAMemberNosCB>(out Recorder memberNos));
            Assert.Equal(new[] { "fb-1" }, Call("renreliaLoadRENRELIAMemberNos").Args[0]);
            // Payload {1, "fb-1", 101L} is one pair: a count of 1, then an id followed by its
            // member number.
            Answer("renreliaLoadRENRELIAMemberNos", "onRENRELIAMemberNosLoad", Values(new object[] { 1, "fb-1", 101L }, Result()));
            // The pairs are turned into a dictionary keyed by IdP id, so "fb-1" maps to 101.
            Assert.Equal(new Dictionary<string, long> { { "fb-1", 101L } }, memberNos.Single("onRENRELIAMemberNosReceive")[0]);

            RENRELIASocial.QueryIdpIds(new List<long> { 101L }, Recorder.For<RENRELIASocial.RENRELIAQueryIdpIdsCB>(out Recorder idpIds));
            Assert.Equal(new[] { 101L }, Call("renreliaLoadIdpIds").Args[0]);
            Answer("renreliaLoadIdpIds", "onIdpIdsLoad", Values(new object[] { 1, 101L, "fb-1" }, Result()));
            // The reverse lookup builds a dictionary keyed the other way, from member number 101
            // to "fb-1".
            Assert.Equal(new Dictionary<long, string> { { 101L, "fb-1" } }, idpIds.Single("onOauthIDsReceive")[0]);

            RENRELIASocial.LoadFriends(RENRELIASocial.GlobalIdp.GOOGLE_PLUS, 0, 50, Recorder.For<RENRELIASocial.RENRELIALoadFriendsCB>(out Recorder friends));
            // GOOGLE_PLUS reaches the native layer as 1, followed by the offset 0 and the count
            // 50. The range [..3] compares only these leading arguments.
            Assert.Equal(new object[] { 1, 0, 50 }, Call("renreliaLoadIdpFriends").Args[..3]);
            Answer("renreliaLoadIdpFriends", "onIdpFriendsLoad", Values(new object[] { 1, 17 }, Result()));
            // For friends, each entry in payload {1, 17} is a native handle, so the single profile
            // wraps handle 17.
            SocialFriendProfile friend = Assert.Single((List<SocialFriendProfile>)friends.Single("onCompletion")[0]);
            RenreliaNative.Answer("renreliaGetSocialId", args => "id-" + args[0]);
            RenreliaNative.Answer("renreliaGetSocialNickname", args => "Friend");
            // The photo URL answer is null on purpose. The assert below shows that the getter
            // turns null into an empty string.
            RenreliaNative.Answer("renreliaGetSocialPhotoUrl", args => null);
            Assert.Equal("id-17", friend.GetSocialId());
            Assert.Equal("Friend", friend.GetSocialNickname());
            Assert.Equal(string.Empty, friend.GetSocialPhotoUrl());
            friend.Dispose();
            // Dispose releases the friend's handle, 17.
            Assert.Equal(17, Call("renreliaReleaseObject").Args[0]);
        }

        [Fact]
        public void FollowBlockAndTheirUndoing()
        {
            Start();
            // The same two-member list is passed to all four operations. The loop below checks
            // that each operation forwarded it.
            List<long> members = new List<long> { 1L, 2L };
            RENRELIASocial.FollowMembers(members, Recorder.For<RENRELIASocial.RENRELIAFollowMembersCB>(out Recorder follow));
            // Payload {1, 2L} means that only member 2 was followed, and this is the list the
            // callback receives.
            Answer("renreliaFollowMembers", "onMembersFollow", Values(new object[] { 1, 2L }, Result()));
            RENRELIASocial.BlockMembers(members, Recorder.For<RENRELIASocial.RENRELIABlockMembersCB>(out Recorder block));
            // Payload {2, 1L, 2L} is a count of 2 followed by both members, so the block callback
            // receives {1, 2}.
            Answer("renreliaBlockMembers", "onMembersBlock", Values(new object[] { 2, 1L, 2L }, Result()));
            RENRELIASocial.UnfollowMembers(members, Recorder.For<RENRELIASocial.RENRELIAUnfollowMembersCB>(out Recorder unfollow));
            // Unfollow's answer has no list, only a result, so the test only checks that the
            // callback fired once.
            Answer("renreliaUnfollowMembers", "onMembersUnfollow", Result());
            RENRELIASocial.UnblockMembers(members, Recorder.For<RENRELIASocial.RENRELIAUnblockMembersCB>(out Recorder unblock));
            // A failing code, 4105, must reach the unblock callback unchanged through GetCode.
            Answer("renreliaUnblockMembers", "onMembersUnblock", Result(4105));

            foreach (string method in new[] { "renreliaFollowMembers", "renreliaBlockMembers", "renreliaUnfollowMembers", "renreliaUnblockMembers" })
                Assert.Equal(new[] { 1L, 2L }, Call(method).Args[0]);
            Assert.Equal(new List<long> { 2L }, follow.Single("OnMembersFollow")[0]);
            Assert.Equal(new List<long> { 1L, 2L }, block.Single("OnMembersBlock")[0]);
            Assert.Single(unfollow.Calls);
            Assert.Equal(4105, ((RENRELIAResult)unblock.Single("OnMembersUnblock")[0]).GetCode());
        }

        [Fact]
        public void CountsListsAndMemberQueries()
        {
            Start();
            // Both count queries report through a method named OnMemberCountReceive. Separate
            // recorders keep the following count 3 apart from the blocking count 4.
            RENRELIASocial.QueryFollowingMemberCount(Recorder.For<RENRELIASocial.RENRELIAQueryFollowingMemberCountCB>(out Recorder following));
            Answer("renreliaLoadFollowingMemberCount", "onFollowingMemberCountLoad", Values(new object[] { 3 }, Result()));
            RENRELIASocial.QueryBlockingMemberCount(Recorder.For<RENRELIASocial.RENRELIAQueryBlockingMemberCountCB>(out Recorder blocking));
            Answer("renreliaLoadBlockingMemberCount", "onBlockingMemberCountLoad", Values(new object[] { 4 }, Result()));
            Assert.Equal(3, following.Single("OnMemberCountReceive")[0]);
            Assert.Equal(4, blocking.Single("OnMemberCountReceive")[0]);

            RENRELIASocial.QueryFollowingMembers(0, 10, Recorder.For<RENRELIASocial.RENRELIAQueryFollowingMembersCB>(out Recorder r1));
            // Each paged query is answered with a one-member list. The numbers 11 to 17 are
            // assigned in call order, so r1 through r7 can be checked in one loop.
            Answer("renreliaLoadFollowingMembers", "onFollowingMembersLoad", Values(new object[] { 1, 11L }, Result()));
            RENRELIASocial.QueryBlockingMembers(0, 10, Recorder.For<RENRELIASocial.RENRELIAQueryBlockingMembersCB>(out Recorder r2));
            Answer("renreliaLoadBlockingMembers", "onBlockingMembersLoad", Values(new object[] { 1, 12L }, Result()));
            RENRELIASocial.QueryFollowers(0, 10, Recorder.For<RENRELIASocial.RENRELIAQueryFollowersCB>(out Recorder r3));
            Answer("renreliaLoadFollowers", "onFollowersLoad", Values(new object[] { 1, 13L }, Result()));
            RENRELIASocial.QueryMembersRecommended(10, 0, 10, Recorder.For<RENRELIASocial.RENRELIAQueryMembersRecommendedCB>(out Recorder r4));
            Answer("renreliaLoadMembersRecommended", "onRecommendedMembersLoad", Values(new object[] { 1, 14L }, Result()));
            RENRELIASocial.QueryMembersWithNickname("hero", 0, 10, Recorder.For<RENRELIASocial.RENRELIAQueryMembersWithNicknameCB>(out Recorder r5));
            // For the nickname search, the name is sent first and then the offset and count.
            Assert.Equal(new object[] { "hero", 0, 10 }, Call("renreliaLoadMembersWithNickname").Args[..3]);
            Answer("renreliaLoadMembersWithNickname", "onMembersWithNicknameLoad", Values(new object[] { 1, 15L }, Result()));
            RENRELIASocial.QueryMembersPlayedGame(10, 0, 10, Recorder.For<RENRELIASocial.RENRELIAQueryMembersPlayedGameCB>(out Recorder r6));
            Answer("renreliaLoadMembersPlayedGame", "onMembersPlayedGameLoad", Values(new object[] { 1, 16L }, Result()));
            RENRELIASocial.QueryFollowingMembersPlayedGame(10, 0, 10, Recorder.For<RENRELIASocial.RENRELIAQueryFollowingMembersPlayedGameCB>(out Recorder r7));
            // The first argument 10 is passed through as given, ahead of the offset 0 and count
            // 10.
            Assert.Equal(new object[] { 10, 0, 10 }, Call("renreliaLoadFollowingMembersPlayedGame").Args[..3]);
            Answer("renreliaLoadFollowingMembersPlayedGame", "onFollowingMembersPlayedGameLoad", Values(new object[] { 1, 17L }, Result()));

            // The counter runs in step with the recorders: r1 expects 11 and r7 expects 17.
            // Reordering either list would break the pairing.
            long expected = 11L;
            foreach (Recorder r in new[] { r1, r2, r3, r4, r5, r6, r7 })
                Assert.Equal(new List<long> { expected++ }, r.Single("OnMembersReceive")[0]);
        }

        [Fact]
        public void RecommendingSmsAndEmailAreSent()
        {
            Start();
            // The SMS call forwards its three strings in order, and only those leading arguments
            // are compared.
            RENRELIASocial.SendRecommendingSMS("010-1", "010-2", "Kim", Recorder.For<RENRELIASocial.RENRELIASendRecommendingSMSCB>(out Recorder sms));
            Assert.Equal(new object[] { "010-1", "010-2", "Kim" }, Call("renreliaSendRecommendingSms").Args[..3]);
            Answer("renreliaSendRecommendingSms", "onRecommendingSmsSend", Result());
            RENRELIASocial.SendRecommendingEmail("a@example.com", "b@example.com", Recorder.For<RENRELIASocial.RENRELIASendRecommendingEmailCB>(out Recorder email));
            Assert.Equal(new object[] { "a@example.com", "b@example.com" }, Call("renreliaSendRecommendingEmail").Args[..2]);
            Answer("renreliaSendRecommendingEmail", "onRecommendingEmailSend", Result());
            // Each message callback is matched by its own method name, OnSMSSend and OnEmailSend.
            Assert.Single(sms.Calls, c => c.Key == "OnSMSSend");
            Assert.Single(email.Calls, c => c.Key == "OnEmailSend");
        }
    }
}
