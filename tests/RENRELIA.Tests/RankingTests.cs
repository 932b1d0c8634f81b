/*
 * Exercises ranking loads, score queries and score reporting against scripted native calls. Loads
 * and queries are answered with flat value lists that encode counts and handles. The resulting
 * ranking and score objects then call native getters with those handles, and the scripted getters
 * echo them so each handle can be traced. Periods and scopes cross as integers: DAILY 0, WEEKLY 1,
 * MONTHLY 2, TOTAL 3, and ALL 0, FRIEND 1.
 */
using System;
using System.Collections.Generic;
using com.evlerel.renrelia.unity;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class RankingTests
    {
        /// <summary>
        /// Loads ranking 10 with the second argument 2 and answers with handle 6, which every later
        /// native call on the ranking must send first.
        /// </summary>
        private static RENRELIARanking LoadRanking()
        {
            RENRELIARanking.LoadRanking(10, 2, Recorder.For<RENRELIARanking.RENRELIALoadRankingCB>(out Recorder recorder));
            Assert.Equal(new object[] { 10, 2 }, Call("renreliaLoadRanking").Args[..2]);
            Answer("renreliaLoadRanking", "onRankingLoad", Values(new object[] { 6 }, Result()));
            return (RENRELIARanking)recorder.Single("OnRankingLoad")[0];
        }

        [Fact]
        public void RankingsAreLoadedAndRead()
        {
            Start();
            RENRELIARanking.LoadRankings(10, Recorder.For<RENRELIARanking.RENRELIALoadRankingsCB>(out Recorder rankings));
            // The answer holds a count of 2 and the ranking handles 5 and 6. The two values after
            // them become the second and third callback arguments, and the last one is converted
            // to TOTAL.
            Answer("renreliaLoadRankings", "onRankingsLoad", Values(new object[] { 2, 5, 6, 1, 3 }, Result()));
            object[] answer = rankings.Single("OnRankingsLoad");
            Assert.Equal(2, ((List<RENRELIARanking>)answer[0]).Count);
            Assert.Equal(1, answer[1]);
            Assert.Equal(RENRELIARanking.RENRELIARankingPeriod.RENRELIA_RANKINGPERIOD_TOTAL, answer[2]);

            RENRELIARanking ranking = LoadRanking();
            // The factor is scripted as 100 times the handle, so 600 shows the loaded ranking uses
            // handle 6.
            RenreliaNative.Answer("renreliaGetRankingFactor", args => (int)args[0] * 100);
            RenreliaNative.Answer("renreliaGetRankingName", args => "Weekly best");
            RenreliaNative.Answer("renreliaGetRankingUnit", args => "pts");
            RenreliaNative.Answer("renreliaGetRankingPeriods", args => RenreliaNative.Write(2, 1, 3));
            // Only WEEKLY (1) gets a date. The null string returned for TOTAL must give the
            // default DateTime rather than an error.
            RenreliaNative.Answer("renreliaGetRankingResetDate", args => (int)args[1] == 1 ? "20261214000000" : null);
            Assert.Equal(600, ranking.GetFactor());
            Assert.Equal("Weekly best", ranking.GetName());
            Assert.Equal("pts", ranking.GetUnit());
            Assert.Equal(new List<RENRELIARanking.RENRELIARankingPeriod> { RENRELIARanking.RENRELIARankingPeriod.RENRELIA_RANKINGPERIOD_WEEKLY, RENRELIARanking.RENRELIARankingPeriod.RENRELIA_RANKINGPERIOD_TOTAL }, ranking.GetPeriods());
            Assert.Equal(new DateTime(2026, 12, 14), ranking.GetResetDate(RENRELIARanking.RENRELIARankingPeriod.RENRELIA_RANKINGPERIOD_WEEKLY));
            Assert.Equal(new DateTime(), ranking.GetResetDate(RENRELIARanking.RENRELIARankingPeriod.RENRELIA_RANKINGPERIOD_TOTAL));
        }

        [Fact]
        public void ScoresAreQueriedByKeyAndRead()
        {
            Start();
            RENRELIARanking.QueryScores(44L, 10, new List<RENRELIARanking.RENRELIARankingKey> {
                RENRELIARanking.RENRELIARankingKey.getRankingKey(1, RENRELIARanking.RENRELIARankingPeriod.RENRELIA_RANKINGPERIOD_DAILY),
                RENRELIARanking.RENRELIARankingKey.getRankingKey(2, RENRELIARanking.RENRELIARankingPeriod.RENRELIA_RANKINGPERIOD_MONTHLY) },
                Recorder.For<RENRELIARanking.RENRELIAQueryScoresCB>(out Recorder recorder));
            // Each key is split into parallel arrays of ranking ids and period integers, followed
            // by the key count.
            Assert.Equal(new object[] { 44L, 10, new[] { 1, 2 }, new[] { 0, 2 }, 2 }, Call("renreliaLoadRankingScores").Args[..5]);
            // The answer holds one score with handle 30; the extra data lookup later confirms that
            // handle.
            Answer("renreliaLoadRankingScores", "onRankingScoresLoad", Values(new object[] { 1, 30 }, Result()));

            RENRELIAScore score = Assert.Single((List<RENRELIAScore>)recorder.Single("OnScoresReceive")[0]);
            RenreliaNative.Answer("renreliaGetRankingScore", args => 99.5);
            RenreliaNative.Answer("renreliaGetRankingGrade", args => 3);
            RenreliaNative.Answer("renreliaGetChangeRankingGrade", args => -1);
            RenreliaNative.Answer("renreliaGetRankingMemberNo", args => 44L);
            RenreliaNative.Answer("renreliaGetRankingExtraData", args => "extra");
            Assert.Equal(99.5, score.GetScore());
            Assert.Equal(3, score.GetGrade());
            Assert.Equal(-1, score.GetChangeGrade());
            Assert.Equal(44L, score.GetMemberNo());
            Assert.Equal("extra", score.GetExtraData());
            Assert.Equal(30, Call("renreliaGetRankingExtraData").Args[0]);
        }

        [Fact]
        public void ScoresOfARankingAreQueriedInEachFormForThisAndThePreviousPeriod()
        {
            Start();
            RENRELIARanking ranking = LoadRanking();
            var all = RENRELIARanking.RENRELIARankingScope.RENRELIA_RANKINGSCOPE_ALL;
            var weekly = RENRELIARanking.RENRELIARankingPeriod.RENRELIA_RANKINGPERIOD_WEEKLY;

            // Scope queries send the handle, the scope integer and the period integer, then the
            // two range integers.
            ranking.QueryScoresByScope(all, weekly, 0, 20, Recorder.For<RENRELIARanking.RENRELIAQueryScoresByScopeCB>(out Recorder byScope));
            Assert.Equal(new object[] { 6, 0, 1, 0, 20 }, Call("renreliaLoadRankingScoresByScope").Args[..5]);
            // This answer is a single score handle 40, then a count of 2 and the handles 41 and
            // 42. The callback receives the single score first and the list second.
            Answer("renreliaLoadRankingScoresByScope", "onRankingScoresByScopeLoad", Values(new object[] { 40, 2, 41, 42 }, Result()));
            ranking.QueryPreviousScoresByScope(RENRELIARanking.RENRELIARankingScope.RENRELIA_RANKINGSCOPE_FRIEND, weekly, 0, 20, Recorder.For<RENRELIARanking.RENRELIAQueryScoresByScopeCB>(out Recorder prevByScope));
            Assert.Equal(new object[] { 6, 1, 1, 0, 20 }, Call("renreliaLoadPrevRankingScoresByScope").Args[..5]);
            Answer("renreliaLoadPrevRankingScoresByScope", "onPrevRankingScoresByScopeLoad", Values(new object[] { 50, 1, 51 }, Result()));

            // Queries around a member send the member number where the scope would go.
            ranking.QueryScoresAroundMemberNo(44L, weekly, 2, 3, Recorder.For<RENRELIARanking.RENRELIAQueryScoresAroundMemberNoCB>(out Recorder around));
            Assert.Equal(new object[] { 6, 44L, 1, 2, 3 }, Call("renreliaLoadRankingScoresAroundMemberNo").Args[..5]);
            Answer("renreliaLoadRankingScoresAroundMemberNo", "onRankingScoresAroundMemberNoLoad", Values(new object[] { 1, 60 }, Result()));
            ranking.QueryPreviousScoresAroundMemberNo(44L, weekly, 2, 3, Recorder.For<RENRELIARanking.RENRELIAQueryScoresAroundMemberNoCB>(out Recorder prevAround));
            // Around-member answers hold only a count and handles, so the list is the callback's
            // first argument.
            Answer("renreliaLoadPrevRankingScoresAroundMemberNo", "onPrevRankingScoresAroundMemberNoLoad", Values(new object[] { 2, 61, 62 }, Result()));

            ranking.QueryScoresByScopeInMembers(new List<long> { 7L, 8L }, weekly, 0, 5, Recorder.For<RENRELIARanking.RENRELIAQueryScoresByScopeCB>(out Recorder inMembers));
            Assert.Equal(new object[] { 6, new[] { 7L, 8L }, 1, 0, 5 }, Call("renreliaLoadRankingScoresInMembers").Args[..5]);
            // In-member queries send the member numbers as a long array and are answered in the
            // same shape as the scope queries.
            Answer("renreliaLoadRankingScoresInMembers", "onRankingScoresInMembersLoad", Values(new object[] { 70, 1, 71 }, Result()));
            ranking.QueryPreviousScoresByScopeInMembers(new List<long> { 7L }, weekly, 0, 5, Recorder.For<RENRELIARanking.RENRELIAQueryScoresByScopeCB>(out Recorder prevInMembers));
            // A count of 0 leaves an empty list, so only the single score 80 is checked.
            Answer("renreliaLoadPrevRankingScoresInMembers", "onPrevRankingScoresInMembersLoad", Values(new object[] { 80, 0 }, Result()));

            // Grade echoes the handle, so each list below can be compared directly with the
            // handles in its answer.
            RenreliaNative.Answer("renreliaGetRankingGrade", args => (int)args[0]);
            Func<object, int[]> grades = scores => ((List<RENRELIAScore>)scores).ConvertAll(s => s.GetGrade()).ToArray();
            Assert.Equal(40, ((RENRELIAScore)byScope.Single("OnScoresReceive")[0]).GetGrade());
            Assert.Equal(new[] { 41, 42 }, grades(byScope.Single("OnScoresReceive")[1]));
            Assert.Equal(new[] { 51 }, grades(prevByScope.Single("OnScoresReceive")[1]));
            Assert.Equal(new[] { 60 }, grades(around.Single("OnScoresReceive")[0]));
            Assert.Equal(new[] { 61, 62 }, grades(prevAround.Single("OnScoresReceive")[0]));
            Assert.Equal(new[] { 71 }, grades(inMembers.Single("OnScoresReceive")[1]));
            Assert.Equal(80, ((RENRELIAScore)prevInMembers.Single("OnScoresReceive")[0]).GetGrade());
        }

        [Fact]
        public void AScoreIsReportedWholeForTheGame()
        {
            // The automatic instance is skipped, so the instance created here with game number 77
            // supplies the first argument of the report.
            Start(createInstance: false);
            RENRELIACore.CreateInstance(77, "game-77", "2.0.0");
            RENRELIARanking.ReportRankingScore(12.5, 2, null, Recorder.For<RENRELIARanking.RENRELIAReportRankingCB>(out Recorder recorder));
            // A null extra data argument is sent as string.Empty, after the score and the second
            // argument 2.
            Assert.Equal(new object[] { 77, 12.5, 2, string.Empty }, Call("renreliaReportRankingScore").Args[0..4]);
            Answer("renreliaReportRankingScore", "onRankingReport", Result());
            Assert.True(((RENRELIAResult)recorder.Single("OnRankingReport")[0]).IsSuccess());
        }
    }
}
