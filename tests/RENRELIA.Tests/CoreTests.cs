/*
 * Exercises RENRELIACore's start-up, login, logout, account mapping and account lifecycle calls
 * against a scripted native layer. It checks both what is forwarded to native methods and what
 * state the core keeps from native answers: member number, ticket, login type and the static
 * IsLoggedIn flag. Most tests take the core from Start or from LoggedIn, which plays back a
 * successful login on top of it. The start-up tests pass createInstance: false and call
 * CreateInstance themselves, so they can inspect what it forwards and returns.
 */
using System;
using System.IO;
using com.evlerel.renrelia.unity;
using EVDANO.Renrelia;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class CoreTests
    {
        /// <summary>
        /// Plays back a successful automatic login as a guest, member 11 with ticket t, so tests
        /// needing a logged-in core start from that state. The assertion stops the test early if
        /// the answer did not set IsLoggedIn.
        /// </summary>
        private static RENRELIACore LoggedIn()
        {
            RENRELIACore core = Start();
            core.Login(false, Recorder.For<RENRELIACore.RENRELIALoginCB>(out _));
            Answer("renreliaAutoLogin", "onLogin", Values(new object[] { true, (int)RENRELIACore.RENRELIALoginType.GUEST, 11L, "t" }, Result()));
            Assert.True(RENRELIACore.IsLoggedIn);
            return core;
        }

        [Fact]
        public void StartPassesTheControllersSettingsToTheNativeLayer()
        {
            // createInstance: false leaves CreateInstance to the test, so its arguments and its
            // return value can be checked.
            Start(createInstance: false);
            RENRELIAUnityPlugin.LogLevel = LogLevelType.DEBUG;
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured so the message written by the repeated CreateInstance can
            // be checked.
            Console.SetOut(output);
            try
            {
                Assert.True(RENRELIACore.CreateInstance());
                Assert.True(RENRELIACore.CreateInstance());
            }
            finally
            {
                // Restoring in finally stops the redirect from leaking into later tests, even if
                // CreateInstance throws.
                Console.SetOut(console);
            }

            // Without game settings, the default number, id and version are forwarded together
            // with ObjectName. They go out only once: the second CreateInstance still returns true
            // but sends no second renreliaInit.
            Assert.Equal(new object[] { 0, "YOUR_GAME_ID", "1.0.1.KG", ObjectName }, Call("renreliaInit").Args);
            Assert.Single(RenreliaNative.Calls, c => c.Method == "renreliaInit");
            Assert.Contains("Already initialized", output.ToString());
            // Plugin level DEBUG is expected to go out as the native name HIGH; the run further
            // down shows INFO going out as LOW.
            Assert.Equal("HIGH", Call("renreliaSetDebugLevel").Args[0]);
            Assert.Equal("KAKAOGAME", Call("renreliaSetLaunchingZone").Args[0]);
            Assert.Equal(true, Call("renreliaSetShowUiMaintenance").Args[0]);
            Assert.Equal(true, Call("renreliaSetShowUiVersionCheck").Args[0]);
            Assert.Equal(false, Call("renreliaSetUiWelcomeMessage").Args[0]);
            Assert.Equal(LogLevelType.DEBUG, RENRELIALog.LogLevel);

            Start(createInstance: false);
            RENRELIAUnityPlugin.LogLevel = LogLevelType.INFO;
            RENRELIACore.CreateInstance();
            Assert.Equal("LOW", Call("renreliaSetDebugLevel").Args[0]);
        }

        [Theory]
        [InlineData("HIGH", LogLevelType.DEBUG)]
        [InlineData("MIDDLE", LogLevelType.INFO)]
        [InlineData("LOW", LogLevelType.ERROR)]
        public void StartWithGameSettingsTakesTheLogLevelFromTheNativeLayer(string nativeLevel, LogLevelType logLevel)
        {
            Start(createInstance: false);
            // Here the level flows the other way: the name answered by the native getter decides
            // RENRELIALog.LogLevel, so HIGH gives DEBUG, MIDDLE gives INFO and LOW gives ERROR.
            RenreliaNative.Answer("renreliaGetDebugLevel", args => nativeLevel);

            Assert.True(RENRELIACore.CreateInstance(77, "game-77", "2.0.0"));

            // The given number, id and version are forwarded in that order, and the instance keeps
            // them for its getters.
            Assert.Equal(new object[] { 77, "game-77", "2.0.0", ObjectName }, Call("renreliaInit").Args);
            RENRELIACore core = RENRELIACore.GetInstance();
            Assert.Equal(77, core.GetGameNo());
            Assert.Equal("game-77", core.GetGameID());
            Assert.Equal("2.0.0", core.GetGameVersion());
            Assert.Equal(logLevel, RENRELIALog.LogLevel);
        }

        [Fact]
        public void AFailedStartCanBeRetried()
        {
            Start(createInstance: false);
            // With no ObjectName, both overloads fail before renreliaInit is ever called.
            RENRELIAUnityPlugin.ObjectName = null;

            Assert.False(RENRELIACore.CreateInstance());
            Assert.Null(RenreliaNative.LastCall("renreliaInit"));
            Assert.False(RENRELIACore.CreateInstance(77, "game-77", "2.0.0"));

            RENRELIAUnityPlugin.ObjectName = ObjectName;
            // When renreliaInit answers false, the start fails without being recorded as done, so
            // a later CreateInstance tries again.
            RenreliaNative.Answer("renreliaInit", args => false);
            Assert.False(RENRELIACore.CreateInstance());
            Assert.False(RENRELIACore.CreateInstance(77, "game-77", "2.0.0"));
            RenreliaNative.Answer("renreliaInit", args => true);
            Assert.True(RENRELIACore.CreateInstance());
            // Three init calls in all: two refused and one accepted; the attempts with no object
            // name added none.
            Assert.Equal(3, RenreliaNative.Calls.FindAll(c => c.Method == "renreliaInit").Count);
        }

        [Fact]
        public void LoginByOAuthProvider()
        {
            RENRELIACore core = Start();
            core.Login(RENRELIACore.HSPOAuthProviderType.NAVER, Recorder.For<RENRELIACore.RENRELIALoginCB>(out Recorder recorder));

            // NAVER is expected to be forwarded as 6.
            Assert.Equal(6, Call("renreliaOauthLogin").Args[0]);
            Answer("renreliaOauthLogin", "onLogin", Values(new object[] { false, (int)RENRELIACore.RENRELIALoginType.NAVER, 5L, "n" }, Result()));
            // The first payload value, false, surfaces as the callback's second argument, while
            // the login type is taken from the second value.
            Assert.Equal(false, recorder.Single("OnLogin")[1]);
            Assert.Equal(RENRELIACore.RENRELIALoginType.NAVER, core.GetLoginType());
        }

        [Fact]
        public void LogoutEndsTheLoginAndIsNotSentWhenLoggedOut()
        {
            RENRELIACore core = LoggedIn();
            core.Logout(Recorder.For<RENRELIACore.RENRELIALogoutCB>(out Recorder recorder));
            Answer("renreliaLogout", "onLogout", Result());

            Assert.True(((RENRELIAResult)recorder.Single("OnLogout")[0]).IsSuccess());
            Assert.False(RENRELIACore.IsLoggedIn);
            // Logging out resets the member number to -1 and clears the ticket.
            Assert.Equal(-1, core.GetMemberNo());
            Assert.Null(core.GetTicket());

            // Clearing the log means LastCall can only find a logout sent after this point, and
            // none is expected while logged out.
            RenreliaNative.Calls.Clear();
            core.Logout(Recorder.For<RENRELIACore.RENRELIALogoutCB>(out _));
            Assert.Null(RenreliaNative.LastCall("renreliaLogout"));
        }

        [Fact]
        public void ListenersHearTheNativeEventsUntilRemoved()
        {
            RENRELIACore core = Start();
            var beforeLogin = Recorder.For<RENRELIACore.RENRELIABeforeLoginListener>(out Recorder r1);
            var afterLogin = Recorder.For<RENRELIACore.RENRELIAAfterLoginListener>(out Recorder r2);
            var beforeLogout = Recorder.For<RENRELIACore.RENRELIABeforeLogoutListener>(out Recorder r3);
            var afterLogout = Recorder.For<RENRELIACore.RENRELIAAfterLogoutListener>(out Recorder r4);
            var beforeReset = Recorder.For<RENRELIACore.RENRELIABeforeResetAccountListener>(out Recorder r5);
            var afterReset = Recorder.For<RENRELIACore.RENRELIAAfterResetAccountListener>(out Recorder r6);
            var beforeMapping = Recorder.For<RENRELIACore.RENRELIABeforeMappingToAccountListener>(out Recorder r7);
            var afterMapping = Recorder.For<RENRELIACore.RENRELIAAfterMappingToAccountListener>(out Recorder r8);
            core.AddBeforeLoginListener(beforeLogin);
            core.AddAfterLoginListener(afterLogin);
            core.AddBeforeLogoutListener(beforeLogout);
            core.AddAfterLogoutListener(afterLogout);
            core.AddBeforeResetAccountListener(beforeReset);
            core.AddAfterResetAccountListener(afterReset);
            core.AddBeforeMappingToAccountListener(beforeMapping);
            core.AddAfterMappingToAccountListener(afterMapping);
            string[] events = { "onBeforeLogin", "onAfterLogin", "onBeforeLogout", "onAfterLogout",
                "onBeforeResetAccount", "onAfterResetAccount", "onBeforeMappingToAccount", "onAfterMappingToAccount" };
            // Each event message is sent with no payload and should reach exactly the listener
            // registered for it.
            foreach (string e in events) Send(e);

            Assert.Single(r1.Calls, c => c.Key == "OnBeforeLogin");
            Assert.Single(r2.Calls, c => c.Key == "OnAfterLogin");
            Assert.Single(r3.Calls, c => c.Key == "OnBeforeLogout");
            Assert.Single(r4.Calls, c => c.Key == "OnAfterLogout");
            Assert.Single(r5.Calls, c => c.Key == "OnBeforeResetAccount");
            Assert.Single(r6.Calls, c => c.Key == "OnAfterResetAccount");
            Assert.Single(r7.Calls, c => c.Key == "OnBeforeMappingToAccount");
            Assert.Single(r8.Calls, c => c.Key == "OnAfterMappingToAccount");

            core.RemoveBeforeLoginListener(beforeLogin);
            core.RemoveAfterLoginListener(afterLogin);
            core.RemoveBeforeLogoutListener(beforeLogout);
            core.RemoveAfterLogoutListener(afterLogout);
            core.RemoveBeforeResetAccountListener(beforeReset);
            core.RemoveAfterResetAccountListener(afterReset);
            core.RemoveBeforeMappingToAccountListener(beforeMapping);
            core.RemoveAfterMappingToAccountListener(afterMapping);
            foreach (string e in events) Send(e);

            // The events were sent a second time after removal, yet each recorder still holds only
            // its first call.
            foreach (Recorder r in new[] { r1, r2, r3, r4, r5, r6, r7, r8 }) Assert.Single(r.Calls);
        }

        [Fact]
        public void MappingToAnAccountTakesTheNewMember()
        {
            RENRELIACore core = LoggedIn();
            core.RequestMappingToAccount(Recorder.For<RENRELIACore.RENRELIARequestMappingToAccountCB>(out Recorder plain));
            // The mapping answer carries a login type, a member number and a ticket, and the core
            // takes all three as its own.
            Answer("renreliaMappingToAccount", "onAccountMapping", Values(new object[] { (int)RENRELIACore.RENRELIALoginType.FACEBOOK, 21L, "m1" }, Result()));
            Assert.True(((RENRELIAResult)plain.Single("OnIdpIDMap")[0]).IsSuccess());
            Assert.Equal(21L, core.GetMemberNo());
            Assert.Equal(RENRELIACore.RENRELIALoginType.FACEBOOK, core.GetLoginType());

            core.RequestMappingToAccount(RENRELIACore.RENRELIAMappingType.PAYCO, Recorder.For<RENRELIACore.RENRELIARequestMappingToAccountCB>(out Recorder byType));
            // PAYCO is expected to go out as 7; the answer's ticket, m2, then replaces the core's.
            Assert.Equal(7, Call("renreliaMappingToAccountByType").Args[0]);
            Answer("renreliaMappingToAccountByType", "onAccountMapping", Values(new object[] { 13, 22L, "m2" }, Result()));
            Assert.Single(byType.Calls);
            Assert.Equal("m2", core.GetTicket());

            core.RequestMappingToAccount(RENRELIACore.RENRELIAMappingType.GOOGLE, true, Recorder.For<RENRELIACore.RENRELIAReMappingAndMemberNoCB>(out Recorder overwrite));
            // GOOGLE is expected to go out as 4, followed by the overwrite flag.
            Assert.Equal(new object[] { 4, true }, Call("renreliaMappingToAccountByTypeOverwrite").Args[..2]);
            // The remapping payload leads with an extra number, 99, which is passed to the
            // callback as its second argument. It is followed by the usual type, member and
            // ticket, so the member becomes 23.
            Answer("renreliaMappingToAccountByTypeOverwrite", "onAccountRemapping", Values(new object[] { 99L, 8, 23L, "m3" }, Result()));
            Assert.Equal(99L, overwrite.Single("OnIdpIDMap")[1]);
            Assert.Equal(23L, core.GetMemberNo());
        }

        [Fact]
        public void SuspendAnswersTheGame()
        {
            RENRELIACore core = LoggedIn();
            core.Suspend(Recorder.For<RENRELIACore.RENRELIASuspendCB>(out Recorder recorder));
            // Result(4097) checks that the code reaches the callback unchanged; suspending leaves
            // the login in place.
            Answer("renreliaSuspend", "onSuspend", Result(4097));
            Assert.Equal(4097, ((RENRELIAResult)recorder.Single("OnSuspend")[0]).GetCode());
            Assert.True(RENRELIACore.IsLoggedIn);
        }

        [Fact]
        public void ResetAndWithdrawEndTheLogin()
        {
            RENRELIACore core = LoggedIn();
            core.ResetAccount(Recorder.For<RENRELIACore.RENRELIAResetAccountCB>(out Recorder reset));
            Answer("renreliaResetAccount", "onAccountReset", Result());
            Assert.Single(reset.Calls);
            Assert.False(RENRELIACore.IsLoggedIn);

            // LoggedIn starts and logs in again, so the withdrawal is also tested from a logged-in
            // state.
            core = LoggedIn();
            core.WithdrawAccount(Recorder.For<RENRELIACore.RENRELIAWithdrawAccountCB>(out Recorder withdraw));
            Answer("renreliaWithdrawAccount", "onAccountWithdraw", Result());
            Assert.Single(withdraw.Calls);
            Assert.False(RENRELIACore.IsLoggedIn);
            // Withdrawing also resets the login type to UNKNOWN.
            Assert.Equal(RENRELIACore.RENRELIALoginType.UNKNOWN, core.GetLoginType());
        }

        [Fact]
        public void ServerUtcIsParsed()
        {
            RENRELIACore core = Start();
            core.RequestServerUTC(Recorder.For<RENRELIACore.RENRELIARequestServerUTCCB>(out Recorder recorder));
            // The server time arrives as fourteen digits, giving year, month, day, hour, minute
            // and second in that order, and is parsed into a DateTime.
            Answer("renreliaServerUtc", "onServerUtcReceive", Values(new object[] { "20261210153045" }, Result()));
            Assert.Equal(new DateTime(2026, 12, 10, 15, 30, 45), recorder.Single("OnServerUTCReceive")[0]);

            core.RequestServerUTC(Recorder.For<RENRELIACore.RENRELIARequestServerUTCCB>(out Recorder failed));
            // With an empty time and failing code 5, the result arrives as the callback's second
            // argument and reports failure; the first argument is not checked.
            Answer("renreliaServerUtc", "onServerUtcReceive", Values(new object[] { "" }, Result(code: 5)));
            Assert.False(((RENRELIAResult)failed.Single("OnServerUTCReceive")[1]).IsSuccess());
        }

        [Fact]
        public void ChangeGuestMemberNoTakesTheNewNumber()
        {
            RENRELIACore core = LoggedIn();
            core.ChangeGuestMemberNo(Recorder.For<RENRELIACore.RENRELIARequestChangeGuestMemberNoCB>(out Recorder recorder));
            // The payload gives a new member number and ticket, and both replace the guest's.
            Answer("renreliaChangeGuestMemberNo", "onGuestMemberNoChange", Values(new object[] { 31L, "g" }, Result()));
            Assert.Single(recorder.Calls);
            Assert.Equal(31L, core.GetMemberNo());
            Assert.Equal("g", core.GetTicket());
        }

        [Fact]
        public void ShortTermTicketIsRefusedWhenLoggedOut()
        {
            RENRELIACore core = Start();
            string ticket = null;
            // While logged out, the request is refused before it reaches the native layer, so no
            // native call is logged.
            core.LoadShortTermTicket((result, t) => ticket = t);
            Assert.Null(RenreliaNative.LastCall("renreliaLoadShortTermTicket"));

            core = LoggedIn();
            core.LoadShortTermTicket((result, t) => ticket = t);
            Answer("renreliaLoadShortTermTicket", "onShortTermTicketLoad", Values(new object[] { "short" }, Result()));
            Assert.Equal("short", ticket);
        }

        [Fact]
        public void TransferKeyAndTransferAccount()
        {
            RENRELIACore core = LoggedIn();
            string key = null;
            core.LoadTransferKey((result, k) => key = k);
            Answer("renreliaLoadTransferKey", "onTransferKey", Values(new object[] { "KEY-1" }, Result()));
            Assert.Equal("KEY-1", key);

            RENRELIAResult transferred = null;
            core.TransferAccount("KEY-1", result => transferred = result);
            // The key is expected as the second native argument; the first is not checked here.
            Assert.Equal("KEY-1", Call("renreliaTransferAccount").Args[1]);
            // The transfer is answered on the generic onCompleted message, and its result code
            // reaches the lambda unchanged.
            Answer("renreliaTransferAccount", "onCompleted", Result(4099));
            Assert.Equal(4099, transferred.GetCode());
        }

        [Fact]
        public void TokenStateAndServiceProperties()
        {
            RENRELIACore core = Start();
            // Until the native getter is answered, the token reads as an empty string.
            Assert.Equal(string.Empty, core.GetOAuthAccessToken());
            RenreliaNative.Answer("renreliaGetOAuthAccessToken", args => "token");
            Assert.Equal("token", core.GetOAuthAccessToken());

            RenreliaNative.Answer("renreliaGetState", args => 2);
            // Native state 2 is expected to read as RENRELIA_STATE_OFFLINE.
            Assert.Equal(RENRELIACore.RENRELIAState.RENRELIA_STATE_OFFLINE, core.GetState());

            // A native answer of 0 yields a properties object, while -1 below yields null.
            RenreliaNative.Answer("renreliaGetServiceProperties", args => 0);
            Assert.NotNull(core.GetServiceProperties());
            RenreliaNative.Answer("renreliaGetServiceProperties", args => -1);
            Assert.Null(core.GetServiceProperties());
        }
    }
}
