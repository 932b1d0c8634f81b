/*
 * Covers callbacks that no request method names and that the native layer reaches only through a
 * registered handle. A recorder is registered with RENRELIACallbackHandler, and a native message
 * carrying that handle and a flat payload is sent. Each test then checks the values its typed
 * callback received. The shared Registered helper also checks that the handle no longer resolves
 * once it has been answered.
 */
using System.Collections.Generic;
using System.Linq;
using com.evlerel.renrelia.unity;
using EVDANO.Renrelia;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    // No request method names these classes: the native layer answers a callback registered under a handle.
    public class AnswerOnlyTests
    {
        /// <summary>
        /// The handle is prepended because the message is routed by it, ahead of the payload. The
        /// helper returns the arguments of the single call named by method. GetCallback returning
        /// null afterwards shows the registration was removed by its answer.
        /// </summary>
        private static object[] Registered<T>(string message, object[] values, string method)
        {
            Start();
            int handle = RENRELIACallbackHandler.RegisterCallback(Recorder.For<T>(out Recorder recorder));
            Send(message, new object[] { handle }.Concat(values).ToArray());
            Assert.Null(RENRELIACallbackHandler.GetCallback(handle));
            return recorder.Single(method);
        }

        [Fact]
        public void Achievement()
        {
            // The payload is a count of 2 and two entries; the four trailing numbers are expected
            // to arrive as callback arguments 1 to 4.
            object[] answer = Registered<RENRELIAAchievement.RENRELIALoadAchievementsCB>("onAchievementsLoad",
                Values(new object[] { 2, 1, 2, 500, 20, 100, 4 }, Result()), "OnAchievementsLoad");
            Assert.Equal(2, ((List<RENRELIAAchievement>)answer[0]).Count);
            Assert.Equal(new object[] { 500, 20, 100, 4 }, answer[1..5]);
        }

        [Fact]
        public void FacebookWithItsProfiles()
        {
            object[] answer = Registered<RENRELIAFacebook.RENRELIAFacebookQueryRENRELIAMemberNosCB>("onFBMemberNosLoad",
                Values(new object[] { 1, 33 }, Result()), "OnRENRELIAMemberNosReceive");
            // The profile getters ask the native layer, so both answers are set before the getters
            // are read. The id getter receives the 33 from the payload as its argument, which
            // yields fb-33.
            RenreliaNative.Answer("renreliaGetFacebookId", args => "fb-" + args[0]);
            RenreliaNative.Answer("renreliaGetMemberNo", args => 3300L);
            RENRELIAFacebookProfile profile = Assert.Single((List<RENRELIAFacebookProfile>)answer[0]);
            Assert.Equal("fb-33", profile.GetFacebookId());
            Assert.Equal(3300L, profile.GetMemberNo());
            // The member number lookup is expected to be issued against the Facebook Unity class.
            Assert.Equal("com.evlerel.renrelia.unity.RenreliaUnityFacebook", Call("renreliaGetMemberNo").ClassName);
        }

        [Fact]
        public void Twitter()
        {
            // Three lists, each preceded by its own count of 1: member numbers, then names, then
            // image addresses.
            object[] answer = Registered<RENRELIATwitter.RENRELIATwitterRequestFriendInfosCB>("onTwitterFriendInfosLoad",
                Values(new object[] { 1, 5L, 1, "tw", 1, "https://img" }, Result()), "OnFriendInfosReceive");
            Assert.Equal(new List<long> { 5L }, answer[0]);
            Assert.Equal(new List<string> { "tw" }, answer[1]);
            Assert.Equal(new List<string> { "https://img" }, answer[2]);
        }

        [Fact]
        public void Kakao()
        {
            object[] answer = Registered<RENRELIAKakao.RENRELIAQueryKakaoIDsCB>("onKakaoIdsLoad",
                Values(new object[] { 1, 5L, "kakao-5" }, Result()), "OnKakaoIDsReceive");
            // A count, then member number and id pairs, read into a dictionary keyed by member
            // number.
            Assert.Equal(new Dictionary<long, string> { { 5L, "kakao-5" } }, answer[0]);
        }

        [Fact]
        public void GameLog()
        {
            object[] answer = Registered<RENRELIAGameLog.RENRELIALoadGameLogsCB>("onGameLogsLoad",
                Values(new object[] { 3, 1, 2, 3 }, Result()), "OnGameLogsLoad");
            Assert.Equal(3, ((List<RENRELIAGameLog>)answer[0]).Count);
        }

        [Fact]
        public void WebClient()
        {
            object[] answer = Registered<RENRELIAWebClient.RENRELIAWebClientCB>("onWebClientProcess",
                Values(new object[] { "{\"ok\":true}" }, Result()), "OnResult");
            Assert.Equal("{\"ok\":true}", answer[0]);
        }

        [Fact]
        public void Game()
        {
            object[] answer = Registered<RENRELIAGame.RENRELIALoadGamesCB>("onGamesLoad",
                Values(new object[] { 2, 1, 2 }, Result(4101)), "OnGamesLoad");
            Assert.Equal(2, ((List<RENRELIAGame>)answer[0]).Count);
            Assert.Equal(4101, ((RENRELIAResult)answer[1]).GetCode());
        }
    }
}
