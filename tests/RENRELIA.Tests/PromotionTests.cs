/*
 * Covers the reporting calls and the promotion API. Reports that take a callback are checked for
 * their native arguments and then answered, while reports without one are checked only through the
 * arguments they recorded. Promotion queries are scripted through RenreliaNative.Answer before
 * they are read. Enum values cross the native boundary as integers, so many asserts fix the
 * integer each member maps to.
 */
using System.Collections.Generic;
using com.evlerel.renrelia.unity;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class PromotionTests
    {
        [Fact]
        public void ReportsWithAResultAnswerTheGame()
        {
            Start();
            // A dictionary argument is split into two parallel arrays, keys and then values, sent
            // after the name.
            RENRELIABip.ReportGameMetaInfo("meta", new Dictionary<string, string> { { "server", "s1" } }, Recorder.For<RENRELIABip.RENRELIAReportGameMetaInfoCB>(out Recorder meta));
            Assert.Equal(new object[] { "meta", new[] { "server" }, new[] { "s1" } }, Call("renreliaReportGameMetaInfo").Args[..3]);
            Answer("renreliaReportGameMetaInfo", "onGameMetaInfoReport", Result());
            Assert.Single(meta.Calls);

            RENRELIABip.ReportInflowStep(3, Recorder.For<RENRELIABip.RENRELIAReportInflowStepCB>(out Recorder inflow));
            Assert.Equal(3, Call("renreliaReportInflowStep").Args[0]);
            Answer("renreliaReportInflowStep", "onInflowStepReport", Result());
            Assert.Single(inflow.Calls);

            RENRELIABip.ReportConnectedInfo(Recorder.For<RENRELIABip.RENRELIAReportConnectedInfoCB>(out Recorder connected));
            // Answered with code 4097 to show that the exact code reaches OnConnectedInfoReport.
            Answer("renreliaReportConnectedInfo", "onConnectedInfoReport", Result(4097));
            Assert.Equal(4097, ((RENRELIAResult)connected.Single("OnConnectedInfoReport")[0]).GetCode());
        }

        [Fact]
        public void ReportsWithoutAResultReachTheNativeLayer()
        {
            Start();
            // None of these four calls takes a callback; their arguments are read back afterwards
            // from the recorded native calls.
            RENRELIABip.ReportGameLogData("battle", new Dictionary<string, string> { { "win", "1" } });
            RENRELIABip.ReportNeloStabilityIndex(RENRELIABip.RENRELIANeloLogLevel.RENRELIA_NELOLOGLEVEL_WARN, "S1", "E1");
            RENRELIABip.ReportNeloLog(RENRELIABip.RENRELIANeloLogLevel.RENRELIA_NELOLOGLEVEL_ERROR, "crash");
            // With five arguments ReportNeloLog goes to renreliaReportNeloLog, while the
            // two-argument form goes to renreliaReportNeloLogMessage.
            RENRELIABip.ReportNeloLog(RENRELIABip.RENRELIANeloLogLevel.RENRELIA_NELOLOGLEVEL_FATAL, "S2", "boom", "E2", "here");

            // Log levels are sent as integers: WARN as 2, ERROR as 3 and FATAL as 4.
            Assert.Equal(new object[] { "battle", new[] { "win" }, new[] { "1" } }, Call("renreliaReportGameLogData").Args);
            Assert.Equal(new object[] { 2, "S1", "E1" }, Call("renreliaReportNeloStabilityIndex").Args);
            Assert.Equal(new object[] { 3, "crash" }, Call("renreliaReportNeloLogMessage").Args);
            Assert.Equal(new object[] { 4, "S2", "boom", "E2", "here" }, Call("renreliaReportNeloLog").Args);
        }

        [Fact]
        public void PromotionIsCheckedByStateAndByShapeMap()
        {
            Start();
            RenreliaNative.Answer("renreliaCheckPromotion", args => true);
            // CheckPromotion returns the synchronous native answer, true here, and delivers the
            // state later through the callback.
            Assert.True(HSPCGP.CheckPromotion(Recorder.For<HSPCGP.RENRELIACheckPromotionCB>(out Recorder state)));
            // The state answer 2 maps to RENRELIA_CGP_REWARD_REQUIRED.
            Answer("renreliaCheckPromotion", "onPromotionCheck", Values(new object[] { 2 }, Result()));
            Assert.Equal(HSPCGP.RENRELIAPromotionState.RENRELIA_CGP_REWARD_REQUIRED, state.Single("OnCheckPromotion")[0]);

            // The overload that takes the map callback uses a different native call,
            // renreliaCheckPromotionMap.
            HSPCGP.CheckPromotion(Recorder.For<HSPCGP.RENRELIACheckPromotionMapCB>(out Recorder map));
            // The answer is a count of 2 followed by key/value pairs, which gives the entries 0 to
            // 1 and 2 to 3.
            Answer("renreliaCheckPromotionMap", "onPromotionMapCheck", Values(new object[] { 2, 0, 1, 2, 3 }, Result()));
            Assert.Equal(new Dictionary<int, int> { { 0, 1 }, { 2, 3 } }, map.Single("OnCheckPromotion")[0]);
        }

        [Fact]
        public void PromotionInfoAndItemsAreRead()
        {
            Start();
            // An answer of -1 means there is no promotion info, and the getter returns null.
            RenreliaNative.Answer("renreliaGetPromotionInfo", args => -1);
            Assert.Null(HSPCGP.GetPromotionInfo());

            RenreliaNative.Answer("renreliaGetPromotionInfo", args => 4);
            RenreliaNative.Answer("renreliaGetPromotionId", args => 40);
            RenreliaNative.Answer("renreliaGetPromotionTypeCode", args => 2);
            // The event URL echoes its second argument, so "event-True" shows the flag is sent
            // right after the info handle.
            RenreliaNative.Answer("renreliaGetPromoEventUrl", args => "event-" + args[1]);
            RenreliaNative.Answer("renreliaGetPromoRewardCode", args => "code");
            RenreliaNative.Answer("renreliaGetPromoRewardValue", args => 500);
            RenreliaNative.Answer("renreliaGetPromoBubbleText", args => "bubble");
            RenreliaNative.Answer("renreliaGetPromoButtonUrl", args => "button");
            RenreliaNative.Answer("renreliaGetPromoBannerPortUrl", args => "port");
            RenreliaNative.Answer("renreliaGetPromoBannerLandUrl", args => "land");
            HSPCGP.RENRELIAPromotionInfo info = HSPCGP.GetPromotionInfo();
            Assert.Equal(40, info.GetPromotionId());
            Assert.Equal(2, info.GetTypeCode());
            Assert.Equal("event-True", info.GetEventUrl(true));
            Assert.Equal(new object[] { "code", 500, "bubble", "button", "port", "land" },
                new object[] { info.GetRewardCode(), info.GetRewardValue(), info.GetBubbleText(), info.GetButtonUrl(), info.GetPromotionBannerPortUrl(), info.GetPromotionBannerLandUrl() });
            // Each info getter sends the info handle 4 first; the banner land URL call also sends
            // false.
            Assert.Equal(new object[] { 4, false }, Call("renreliaGetPromoBannerLandUrl").Args);

            // A null answer to the shape-typed query gives null rather than an empty list.
            RenreliaNative.Answer("renreliaGetPromotionInfoWithShapeType", args => null);
            Assert.Null(HSPCGP.GetPromotionInfo(HSPCGP.RENRELIAShapeType.ENDING));

            // The item list is written as a count of 2 followed by the item handles 71 and 72.
            RenreliaNative.Answer("renreliaGetPromotionInfoWithShapeType", args => RenreliaNative.Write(2, 71, 72));
            // The promotion id is scripted as ten times the handle, so item 72 reports 720.
            RenreliaNative.Answer("renreliaGetPromoItemPromotionId", args => (int)args[0] * 10);
            RenreliaNative.Answer("renreliaGetPromoItemPromotionType", args => 1);
            RenreliaNative.Answer("renreliaGetPromoItemPromotionTypeCode", args => 3);
            RenreliaNative.Answer("renreliaGetPromoItemEventUrl", args => "item-event");
            RenreliaNative.Answer("renreliaGetPromoItemRewardCode", args => "item-code");
            RenreliaNative.Answer("renreliaGetPromoItemRewardValue", args => 7);
            RenreliaNative.Answer("renreliaGetPromoItemBubbleText", args => "item-bubble");
            RenreliaNative.Answer("renreliaGetPromoItemButtonUrl", args => "item-button");
            RenreliaNative.Answer("renreliaGetPromoItemBannerPortUrl", args => "item-port");
            RenreliaNative.Answer("renreliaGetPromoItemBannerLandUrl", args => "item-land");
            List<HSPCGP.RENRELIAPromotionItem> items = HSPCGP.GetPromotionInfo(HSPCGP.RENRELIAShapeType.FREECHARGE);
            // FREECHARGE is sent as 2.
            Assert.Equal(2, Call("renreliaGetPromotionInfoWithShapeType").Args[0]);
            Assert.Equal(new[] { 71, 72 }, items.ConvertAll(i => i.GetRENRELIAPromotionItemId()));
            HSPCGP.RENRELIAPromotionItem item = items[1];
            Assert.Equal(new object[] { 720, 1, 3, "item-event", "item-code", 7, "item-bubble", "item-button", "item-port", "item-land" },
                new object[] { item.GetPromotionId(), item.GetPromotionType(), item.GetTypeCode(), item.GetEventUrl(), item.GetRewardCode(), item.GetRewardValue(),
                    item.GetBubbleText(), item.GetButtonUrl(), item.GetPromotionBannerPortUrl(), item.GetPromotionBannerLandUrl() });
        }

        [Fact]
        public void PromotionIsLaunchedCompletedAndSentCustomData()
        {
            Start();
            // Launch returns true only for the no-argument call or for item 71, so the item assert
            // below depends on the item's handle being sent.
            RenreliaNative.Answer("renreliaLaunchPromotion", args => args.Length == 0 || (int)args[0] == 71);
            RenreliaNative.Answer("renreliaLaunchPromotionListInWeb", args => true);
            RenreliaNative.Answer("renreliaCompletePromotion", args => true);
            HSPCGP.RENRELIAPromotionItem item = new HSPCGP.RENRELIAPromotionItem(71);

            Assert.True(HSPCGP.LaunchPromotion());
            Assert.True(HSPCGP.LaunchPromotion(item));
            Assert.True(HSPCGP.LaunchPromotionListInWeb());

            Assert.True(HSPCGP.CompletePromotion(true));
            // CompletePromotion(true) sends only the flag.
            Assert.Equal(new object[] { true }, Call("renreliaCompletePromotion").Args);
            Assert.True(HSPCGP.CompletePromotion(item));
            // Completing an item sends its handle and false. CompleteInstallPromotion uses the
            // same native call but sends the handle and true.
            Assert.Equal(new object[] { 71, false }, Call("renreliaCompletePromotion").Args);
            Assert.True(HSPCGP.CompleteInstallPromotion(item));
            Assert.Equal(new object[] { 71, true }, Call("renreliaCompletePromotion").Args);

            HSPCGP.SendCustomData("score", 1234L, Recorder.For<HSPCGP.RENRELIASendCustomDataCB>(out Recorder recorder));
            // The custom data's key and long value are sent in that order.
            Assert.Equal(new object[] { "score", 1234L }, Call("renreliaSendPromotionCustomData").Args[..2]);
            Answer("renreliaSendPromotionCustomData", "onPromotionCustomDataSend", Result());
            Assert.Single(recorder.Calls);
        }
    }
}
