/*
 * Tests for service properties and the UI layer, run against a scripted native bridge. Each test
 * calls Start first, then registers canned answers by native function name with
 * RenreliaNative.Answer or Answer. It then calls the public API and checks both the return values
 * and the arguments recorded for each native call. Service properties must be loaded through an
 * asynchronous callback before their getters are used. UI URIs are opaque native handles that the
 * launcher shows and that Dispose releases.
 */
using com.evlerel.renrelia.unity;
using EVDANO.Renrelia;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class ServicePropertiesAndUiTests
    {
        [Fact]
        public void ServicePropertiesLoadAndAnswerTheirGetters()
        {
            RENRELIAServiceProperties properties = new RENRELIAServiceProperties();
            Start();
            // Recorder.For builds a delegate of the requested callback type and logs each
            // invocation by method name. Single then returns the arguments of the one call logged
            // under that name.
            properties.LoadServiceProperties(Recorder.For<RENRELIAServiceProperties.RENRELIALoadServicePropertiesCB>(out Recorder recorder));
            // Answer replies to the pending native request with the named event, so the load
            // callback fires with a success result.
            Answer("renreliaLoadServiceProperties", "onServicePropertiesLoad", Result());
            Assert.True(((RENRELIAResult)recorder.Single("OnServicePropertiesLoad")[0]).IsSuccess());

            // The web URL and server answers echo args[0]. The assertions below therefore check
            // which key string each enum value is turned into, for example
            // RENRELIA_WEBNAME_FAQ_URL becomes "faqUrl".
            RenreliaNative.Answer("renreliaLncGetWebURL", args => "https://web/" + args[0]);
            RenreliaNative.Answer("renreliaLncGetServerAddress", args => "server-" + args[0]);
            // A raw native state of 8 has to come back as RENRELIA_LAUNCHINGSTATE_GAME_INSPECTION.
            RenreliaNative.Answer("renreliaGetLaunchingState", args => 8);
            RenreliaNative.Answer("renreliaLncGetMaxRankingSize", args => 100);
            Assert.Equal("https://web/faqUrl", properties.GetWebURL(RENRELIAServiceProperties.RENRELIAWebName.RENRELIA_WEBNAME_FAQ_URL));
            Assert.Equal("server-GAMESVR", properties.GetServerAddress(RENRELIAServiceProperties.RENRELIAServerName.RENRELIA_SERVERNAME_GAMESVR));
            Assert.Equal(RENRELIAServiceProperties.RENRELIALaunchingState.RENRELIA_LAUNCHINGSTATE_GAME_INSPECTION, properties.GetLaunchingState());
            Assert.Equal(100, properties.GetMaxRankingSize());
        }

        [Fact]
        public void UiUriIsNullWhenTheNativeLayerHasNone()
        {
            Start();
            // A handle of -1 means no URI, and the factory returns null rather than a wrapper.
            RenreliaNative.Answer("renreliaGetUiUri", args => -1);
            Assert.Null(RENRELIAUiFactory.GetUiUri("notice"));
        }

        [Fact]
        public void UiUriIsLaunchedWithItsActionAndParameters()
        {
            Start();
            // 5 acts as the URI's native handle. Every later per-URI call passes it as args[0].
            RenreliaNative.Answer("renreliaGetUiUri", args => 5);
            RenreliaNative.Answer("renreliaUiUriAction", args => "action-" + args[0]);
            // This answer returns true only for "memberNo", so the pair of ContainsParameter
            // asserts proves that the key reaches the native side unchanged.
            RenreliaNative.Answer("renreliaUiContainUriParameter", args => (string)args[1] == "memberNo");
            RenreliaNative.Answer("renreliaUiGetUriParameter", args => "param-" + args[1]);
            RenreliaNative.Answer("renreliaUilaunch", args => (int)args[0] == 5);
            RenreliaNative.Answer("renreliaUiGetCurrentView", args => 9);
            RenreliaNative.Answer("renreliaIsUiShow", args => true);

            RENRELIAUiUri uri = RENRELIAUiFactory.GetUiUri("profile");
            Assert.Equal("profile", Call("renreliaGetUiUri").Args[0]);
            Assert.Equal("action-5", uri.GetAction());
            Assert.True(uri.ContainsParameter("memberNo"));
            Assert.False(uri.ContainsParameter("other"));
            Assert.Equal("param-memberNo", uri.GetParameter("memberNo"));
            uri.SetParameter("memberNo", "42");
            // SetParameter forwards the handle first and then the key and value, in that order.
            Assert.Equal(new object[] { 5, "memberNo", "42" }, Call("renreliaUiSetUriParameter").Args);

            RENRELIAUiLauncher launcher = RENRELIAUiLauncher.GetInstance();
            Assert.True(launcher.Launch(uri));
            // A null URI yields false from Launch.
            Assert.False(launcher.Launch(null));
            Assert.Equal(9, launcher.GetCurrentView().uiUriNum);
            Assert.True(launcher.IsShow());
            launcher.CloseAllView();
            Assert.NotNull(Call("renreliaUiCloseAllView"));

            // Disposing the wrapper releases its native handle, which is 5 here.
            uri.Dispose();
            Assert.Equal(5, Call("renreliaReleaseObject").Args[0]);
        }

        [Fact]
        public void UiEventListenersHearShowHideAndCloseUntilRemoved()
        {
            Start();
            // The listener records OnShow, OnHide and OnClose calls by name so that their order
            // can be compared.
            var listener = Recorder.For<RENRELIAUiLauncher.RENRELIAUiEventListener>(out Recorder recorder);
            RENRELIAUiLauncher.GetInstance().AddUiEventListener(listener);
            Send("onUiShow");
            Send("onUiHide");
            Send("onUiClose");
            RENRELIAUiLauncher.GetInstance().RemoveUiEventListener(listener);
            // This event is sent after the listener is removed, so it must not reach the recorder.
            Send("onUiShow");

            // Exactly three calls in send order: the fourth event sent after removal is ignored.
            Assert.Equal(new[] { "OnShow", "OnHide", "OnClose" }, recorder.Calls.ConvertAll(c => c.Key));
        }
    }
}
