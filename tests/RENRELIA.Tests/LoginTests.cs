/*
 * Drive RENRELIACore.Login against the scripted native layer. Each test starts a fresh core and
 * calls Login, then plays the native onLogin message back for the renreliaAutoLogin call. It then
 * checks what reached the recorded callback and the core's member state.
 */
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class LoginTests
    {
        [Fact]
        public void LoginThatSucceedsLogsTheMemberIn()
        {
            RENRELIACore core = Start();
            RENRELIACore.RENRELIALoginCB callback = Recorder.For<RENRELIACore.RENRELIALoginCB>(out Recorder recorder);

            core.Login(false, callback);
            // Login's boolean is forwarded as the first native argument.
            Assert.Equal(false, Call("renreliaAutoLogin").Args[0]);
            // After the handle the payload is true, the login type, the member number and the
            // ticket, then a successful result.
            Answer("renreliaAutoLogin", "onLogin", Values(new object[] { true, (int)RENRELIACore.RENRELIALoginType.GUEST, 4200000001L, "ticket-1" }, Result()));

            // The callback's second argument equals the leading true of the payload.
            object[] login = recorder.Single("OnLogin");
            Assert.True(((RENRELIAResult)login[0]).IsSuccess());
            Assert.Equal(true, login[1]);
            Assert.True(RENRELIACore.IsLoggedIn);
            Assert.Equal(4200000001L, core.GetMemberNo());
            Assert.Equal("ticket-1", core.GetTicket());
            Assert.Equal(RENRELIACore.RENRELIALoginType.GUEST, core.GetLoginType());
        }

        [Fact]
        public void LoginTheNativeLayerRefusesReachesTheCallbackAndLeavesTheMemberOut()
        {
            RENRELIACore core = Start();
            RENRELIACore.RENRELIALoginCB callback = Recorder.For<RENRELIACore.RENRELIALoginCB>(out Recorder recorder);

            core.Login(true, callback);
            // Code 4105, detail 7 and domain LOGINSERVICE must reach the callback unchanged.
            Answer("renreliaAutoLogin", "onLogin", Values(new object[] { false, 0, 0L, "" }, Result(4105, 7, "LOGINSERVICE", "not login")));

            RENRELIAResult result = (RENRELIAResult)recorder.Single("OnLogin")[0];
            Assert.Equal(4105, result.GetCode());
            Assert.Equal(7, result.GetDetailCode());
            Assert.Equal("LOGINSERVICE", result.GetDomain());
            Assert.False(RENRELIACore.IsLoggedIn);
        }
    }
}
