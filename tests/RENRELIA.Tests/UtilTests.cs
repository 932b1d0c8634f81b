/*
 * Tests for RENRELIAUtil: version and device getters, cracked-device and cheating checks, terms,
 * age and web-view dialogs, the address book, and user-auth checks with their URLs. Synchronous
 * getters are scripted with RenreliaNative.Answer and return the scripted value directly.
 * Asynchronous checks issue a native call, and Answer then feeds back a payload that the callback
 * receives in typed form. Raw integers from dialogs come back as enum values.
 */
using System.Collections.Generic;
using com.evlerel.renrelia.unity;
using EVDANO.Renrelia;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class UtilTests
    {
        [Fact]
        public void VersionsAndDeviceCodes()
        {
            Start();
            // The native SDK version is scripted here, while the Unity SDK version below comes
            // from RENRELIAUnityPlugin.Version and not from the native layer.
            RenreliaNative.Answer("renreliaGetRenreliaSDKVersion", args => "6.2.16");
            RenreliaNative.Answer("renreliaGetSystemLanguageCode", args => "ko");
            RenreliaNative.Answer("renreliaGetCountryCode", args => "KR");
            RenreliaNative.Answer("renreliaGetCarrierName", args => "Carrier");
            RenreliaNative.Answer("renreliaGetCarrierCode", args => "45005");

            Assert.Equal("6.2.16", RENRELIAUtil.RENRELIANativeSdkVersion);
            Assert.Equal(RENRELIAUnityPlugin.Version, RENRELIAUtil.RENRELIAUnitySdkVersion);
            Assert.Equal("ko", RENRELIAUtil.GetSystemLanguageCode());
            Assert.Equal("KR", RENRELIAUtil.GetCountryCode());
            Assert.Equal("Carrier", RENRELIAUtil.GetCarrierName());
            Assert.Equal("45005", RENRELIAUtil.GetCarrierCode());
        }

        [Fact]
        public void CrackedDeviceAndCheatingChecks()
        {
            Start();
            RENRELIAUtil.CheckCrackedDevice(Recorder.For<RENRELIAUtil.RENRELIACheckCrackedDeviceCB>(out Recorder cracked));
            // The check result arrives as a boolean value, followed by the call result.
            Answer("renreliaCheckCrackedDevice", "onCrackedDeviceCheck", Values(new object[] { true }, Result()));
            Assert.Equal(true, cracked.Single("OnCrackedDeviceCheck")[0]);

            RENRELIAUtil.CheckCheating(Recorder.For<RENRELIAUtil.RENRELIACheckCheatingCB>(out Recorder cheating));
            // A failing result code, 4107, goes to the callback together with the false flag, as
            // its second argument.
            Answer("renreliaCheckCheating", "onCheatingCheck", Values(new object[] { false }, Result(4107)));
            object[] answer = cheating.Single("OnCheatingCheck");
            Assert.Equal(false, answer[0]);
            Assert.Equal(4107, ((RENRELIAResult)answer[1]).GetCode());
        }

        [Fact]
        public void TermsAgeAndJogaViews()
        {
            Start();
            RENRELIAUtil.AlertViewWithToastTerms(Recorder.For<RENRELIAUtil.RENRELIAAlertViewWithToastTermsCB>(out Recorder terms));
            // The terms dialog answers with a bare boolean rather than a Values payload.
            Answer("renreliaAlertViewWithToastTerms", "onToastTermsCheck", true);
            Assert.Equal(true, terms.Single("onCheckResult")[0]);

            RENRELIAUtil.AlertViewWithAgeRequirement(Recorder.For<RENRELIAUtil.RENRELIAAlertViewWithAgeRequirementCB>(out Recorder age));
            // The raw integer 2 has to come back as RENRELIA_ADULT.
            Answer("renreliaAlertViewWithAgeRequirement", "onAgeRequirementCheck", 2);
            Assert.Equal(RENRELIAUtil.RENRELIAAgeRequirement.RENRELIA_ADULT, age.Single("OnCheckResult")[0]);

            RENRELIAUtil.JogaWebView(Recorder.For<RENRELIAUtil.RENRELIAJogaWebViewCB>(out Recorder joga));
            // The raw integer 1 has to come back as RENRELIA_JOGA_CANCELED.
            Answer("renreliaJogaWebView", "onJogaWebviewCheck", 1);
            Assert.Equal(RENRELIAUtil.RENRELIAJogaResult.RENRELIA_JOGA_CANCELED, joga.Single("onResult")[0]);
        }

        [Fact]
        public void AddressBookIsAListOfPeople()
        {
            Start();
            RENRELIAUtil.QueryAddressBookInfos(Recorder.For<RENRELIAUtil.RENRELIAAddressBookInfoCB>(out Recorder recorder));
            // The payload is a count of 2 followed by name and phone pairs. The second pair, Lee
            // with 010-2, becomes the second person in the list.
            Answer("renreliaLoadAddressBookInfos", "onAddressBookInfosLoad", Values(new object[] { 2, "Kim", "010-1", "Lee", "010-2" }, Result()));

            var people = (List<RENRELIAAddressBookPersonalInfo>)recorder.Single("onReceive")[0];
            Assert.Equal(2, people.Count);
            Assert.Equal("Lee", people[1].GetName());
            Assert.Equal("010-2", people[1].GetPhoneNo());
        }

        [Fact]
        public void UserAuthChecksAndTheirUrls()
        {
            Start();
            string id = null;
            bool valid = false;
            // The lambdas store the id and flag that the callback receives. The same two locals
            // are reused for the Toast check, so each pair of asserts must follow its own Answer.
            RENRELIAUtil.CheckHangameUserAuthValid((result, i, v) => { id = i; valid = v; });
            Answer("renreliaCheckHangameUserAuthValid", "onHangameUserAuthValid", Values(new object[] { "hg-id", true }, Result()));
            Assert.Equal("hg-id", id);
            Assert.True(valid);

            RENRELIAUtil.CheckToastUserAuthValid((result, i, v) => { id = i; valid = v; });
            Answer("renreliaCheckToastUserAuthValid", "onToastUserAuthValid", Values(new object[] { "toast-id", false }, Result()));
            Assert.Equal("toast-id", id);
            Assert.False(valid);

            RenreliaNative.Answer("renreliaHangameUserAuthValidUrl", args => "https://hangame.example/auth");
            // This answer appends args[0], so the assert shows that PAYMENT_TYPE is sent as 1.
            RenreliaNative.Answer("renreliaToastUserAuthValidUrl", args => "https://toast.example/auth/" + args[0]);
            Assert.Equal("https://hangame.example/auth", RENRELIAUtil.GetHangameUserAuthValidUrl());
            Assert.Equal("https://toast.example/auth/1", RENRELIAUtil.GetToastUserAuthValidUrl(RENRELIAUtil.RENRELIAToastAuthType.PAYMENT_TYPE));
        }
    }
}
