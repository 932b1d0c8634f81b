/*
 * Drives the profile wrappers against scripted native calls. Each test calls a wrapper method,
 * checks the arguments it passed to the recorded native call, then answers that call through its
 * callback name and checks what the recorder captured. Handles run through the whole chain: a load
 * answered with handle 12 or 9 must come back as the first argument of every later native call
 * made on the resulting object. Synchronous getters are scripted with RenreliaNative.Answer before
 * the getter runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.evlerel.renrelia.unity;
using UnityEngine;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class ProfileTests
    {
        /// <summary>
        /// Used by three tests. It answers the load with handle 12 and a default result, then
        /// returns the object handed to OnMyProfileLoad. Later asserts expect 12 as the first
        /// native argument because of this answer.
        /// </summary>
        private static RENRELIAMyProfile LoadMyProfile()
        {
            RENRELIAMyProfile.LoadMyProfile(Recorder.For<RENRELIAMyProfile.RENRELIALoadMyProfileCB>(out Recorder recorder));
            Answer("renreliaLoadMyProfile", "onMyProfileLoad", Values(new object[] { 12 }, Result()));
            return (RENRELIAMyProfile)recorder.Single("OnMyProfileLoad")[0];
        }

        [Fact]
        public void MyProfileIsLoadedAndReported()
        {
            Start();
            RENRELIAMyProfile profile = LoadMyProfile();
            // The scripted getter echoes its first argument, so "nick-12" proves GetNickname
            // passes the profile's handle 12.
            RenreliaNative.Answer("renreliaGetNickname", args => "nick-" + args[0]);
            Assert.Equal("nick-12", profile.GetNickname());

            profile.ReportNickname("hero", Recorder.For<RENRELIAMyProfile.RENRELIAReportNicknameCB>(out Recorder nickname));
            // Args[..2] checks only the leading arguments: the handle 12 comes first, then the new
            // nickname.
            Assert.Equal(new object[] { 12, "hero" }, Call("renreliaReportNickname").Args[..2]);
            Answer("renreliaReportNickname", "onNicknameReport", Result());
            profile.ReportTodayWords("hi all", Recorder.For<RENRELIAMyProfile.RENRELIAReportTodayWordsCB>(out Recorder words));
            Assert.Equal(new object[] { 12, "hi all" }, Call("renreliaReportTodayWords").Args[..2]);
            Answer("renreliaReportTodayWords", "onTodayWordsReport", Result());
            profile.ReportBirthDate(1990, 5, 17, Recorder.For<RENRELIAMyProfile.RENRELIAReportBirthDateCB>(out Recorder birth));
            // The birth date is sent as three separate integers after the handle, in year, month,
            // day order.
            Assert.Equal(new object[] { 12, 1990, 5, 17 }, Call("renreliaReportMyBirthDate").Args[..4]);
            Answer("renreliaReportMyBirthDate", "onMyBirthDataReport", Result());
            profile.ReportGender(RENRELIADetailedProfile.RENRELIAGender.RENRELIA_GENDER_FEMALE, Recorder.For<RENRELIAMyProfile.RENRELIAReportGenderCB>(out Recorder gender));
            // FEMALE is sent as the integer 2, so reordering the gender enum would change what the
            // native side receives.
            Assert.Equal(new object[] { 12, 2 }, Call("renreliaReportMyGender").Args[..2]);
            Answer("renreliaReportMyGender", "onMyGenderReport", Result());
            profile.ReportGameUserData("lv 9", Recorder.For<RENRELIAMyProfile.RENRELIAReportGameUserDataCB>(out Recorder data));
            Assert.Equal(new object[] { 12, "lv 9" }, Call("renreliaReportGameUserData").Args[..2]);
            // Result(4099) answers with a non-default code, and the last assert reads it back to
            // show the code reaches OnReport unchanged.
            Answer("renreliaReportGameUserData", "onMyGameUserDataReport", Result(4099));

            // Each of the four reports answered with a default Result must hand OnReport a
            // successful result.
            foreach (Recorder r in new[] { nickname, words, birth, gender }) Assert.True(((RENRELIAResult)r.Single("OnReport")[0]).IsSuccess());
            Assert.Equal(4099, ((RENRELIAResult)data.Single("OnReport")[0]).GetCode());
        }

        [Fact]
        public void ProfileImageIsUploadedDeletedAndFetched()
        {
            Start();
            RENRELIAMyProfile profile = LoadMyProfile();
            profile.UploadProfileImage(Recorder.For<RENRELIAMyProfile.RENRELIAUploadProfileImageCB>(out Recorder upload));
            // Upload sends only the handle as its first argument.
            Assert.Equal(12, Call("renreliaUploadMyProfileImage").Args[0]);
            Answer("renreliaUploadMyProfileImage", "onProfileImageUpload", Result());
            // Assert.Single with a predicate requires exactly one recorded call keyed OnUpload.
            Assert.Single(upload.Calls, c => c.Key == "OnUpload");
            profile.DeleteProfileImage(Recorder.For<RENRELIAMyProfile.RENRELIADeleteProfileImageCB>(out Recorder delete));
            Answer("renreliaDeleteMyProfileImage", "onProfileImageDelete", Result());
            Assert.Single(delete.Calls, c => c.Key == "OnDelete");

            // The image URL is scripted as a file URI for a temporary file holding four known
            // bytes. Loading therefore reads local data, and the texture's bytes can be compared
            // with what was written.
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            RenreliaNative.Answer("renreliaGetProfileImageUrl", args => new Uri(file).AbsoluteUri);
            RENRELIAResult result = null;
            Texture2D texture = null;
            // The callback stores its result and texture in locals. The asserts right after it
            // require that the callback has already run by the time LoadMyProfileImage returns.
            profile.LoadMyProfileImage((r, t) => { result = r; texture = t; });
            Assert.True(result.IsSuccess());
            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, texture.bytes);
            // The URL lookup gets the handle and false; this checks the whole argument list, not
            // just a prefix.
            Assert.Equal(new object[] { 12, false }, Call("renreliaGetProfileImageUrl").Args);

            // With the file deleted the same URL can no longer be read, and the load must report
            // failure with a null texture rather than throw.
            File.Delete(file);
            profile.LoadMyProfileImage((r, t) => { result = r; texture = t; });
            Assert.False(result.IsSuccess());
            Assert.Null(texture);
        }

        [Fact]
        public void ConfirmationsAndPhoneCertificationPassTheProfile()
        {
            Start();
            RENRELIAMyProfile profile = LoadMyProfile();
            // Each confirmation sends the handle and then the flag. For ConfirmToExposeGender only
            // the callback is checked, not the arguments.
            profile.ConfirmToExposeOnline(true, Recorder.For<RENRELIAMyProfile.RENRELIAConfirmToExposeOnlineCB>(out Recorder online));
            Assert.Equal(new object[] { 12, true }, Call("renreliaConfirmToExposeOnline").Args[..2]);
            Answer("renreliaConfirmToExposeOnline", "onExposeOnlineConfirm", Result());
            profile.ConfirmToExposeAge(false, Recorder.For<RENRELIAMyProfile.RENRELIAConfirmToExposeAgeCB>(out Recorder age));
            Assert.Equal(new object[] { 12, false }, Call("renreliaConfirmToExposeAge").Args[..2]);
            Answer("renreliaConfirmToExposeAge", "onExposeAgeConfirm", Result());
            profile.ConfirmToExposeGender(true, Recorder.For<RENRELIAMyProfile.RENRELIAConfirmToExposeGenderCB>(out Recorder gender));
            Answer("renreliaConfirmToExposeGender", "onExposeGenderConfirm", Result());
            profile.ConfirmToUseAddressbook(true, Recorder.For<RENRELIAMyProfile.RENRELIAConfirmToUseAddressbookCB>(out Recorder book));
            Assert.Equal(new object[] { 12, true }, Call("renreliaConfirmToUseAddressbook").Args[..2]);
            Answer("renreliaConfirmToUseAddressbook", "onUseAddressbookConfirm", Result());
            // Every confirmation's recorder must hold exactly one OnConfirm call.
            foreach (Recorder r in new[] { online, age, gender, book }) Assert.Single(r.Calls, c => c.Key == "OnConfirm");

            // RequestCertificationNo maps to the native call renreliaLoadMyCertificationNo and
            // sends the phone number string after the handle.
            profile.RequestCertificationNo("010-1234", Recorder.For<RENRELIAMyProfile.RENRELIARequestCertificationNoCB>(out Recorder cert));
            Assert.Equal(new object[] { 12, "010-1234" }, Call("renreliaLoadMyCertificationNo").Args[..2]);
            Answer("renreliaLoadMyCertificationNo", "onCertNoLoad", Result());
            // ReportPhoneNo sends the number as an int, unlike the string sent for the
            // certification request.
            profile.ReportPhoneNo(4321, Recorder.For<RENRELIAMyProfile.RENRELIAReportPhoneNoCB>(out Recorder phone));
            Assert.Equal(new object[] { 12, 4321 }, Call("renreliaReportMyPhoneNo").Args[..2]);
            Answer("renreliaReportMyPhoneNo", "onMyPhoneNoReport", Result());
            // Single without a predicate requires exactly one call of any kind on each recorder.
            Assert.Single(cert.Calls);
            Assert.Single(phone.Calls);

            // These three getters are answered synchronously, and the wrappers must return the
            // scripted values unchanged.
            RenreliaNative.Answer("renreliaUseMyAddressBook", args => true);
            RenreliaNative.Answer("renreliaGetMyDrametorId", args => "drametor");
            RenreliaNative.Answer("renreliaGetMyPhoneNo", args => "010-1234");
            Assert.True(profile.UseAddressBook());
            Assert.Equal("drametor", profile.GetDrametorID());
            Assert.Equal("010-1234", profile.GetPhoneNo());
        }

        [Fact]
        public void MyProfileChangeListenersHearEachChangeWithItsValue()
        {
            Start();
            // The listener is registered statically, with no profile loaded. Every Send below must
            // reach this same recorder, in order.
            RENRELIAMyProfile.AddMyProfileChangeListener(Recorder.For<RENRELIAMyProfile.RENRELIAChangeMyProfileListener>(out Recorder recorder));
            // Events without a payload are sent with no values. The final assert maps them to null
            // by checking for an empty value array.
            Send("onMyProfileAllPropertiesChange");
            Send("onMyProfileNicknameChange", "hero");
            Send("onMyProfileTodayWordsChange", "hi");
            Send("onMyProfileImageChange");
            Send("onMyProfilePhoneNoChange", "010");
            // The birth date change carries a single integer, which arrives unchanged as 36.
            Send("onMyProfileBirthDateChange", 36);
            // The gender change carries 1, which the listener receives as RENRELIA_GENDER_MALE.
            // This is the one value that is converted; the others pass through as sent.
            Send("onMyProfileGenderChange", 1);
            Send("onMyProfileIdpIdChange");
            Send("onMyProfileGameUserDataChange", "data");
            Send("onMyProfileExposeOnlineChange", true);
            Send("onMyProfileExposeAgeChange", false);
            Send("onMyProfileExposeGenderChange", true);
            Send("onMyProfileExposeIdpIdChange");
            Send("onMyProfileUseAddressBookChange", true);

            // Fourteen sends give fourteen calls. Each position in this array matches the send
            // order, with null where the event had no value.
            Assert.Equal(new object[] { null, "hero", "hi", null, "010", 36, RENRELIADetailedProfile.RENRELIAGender.RENRELIA_GENDER_MALE, null, "data", true, false, true, null, true },
                recorder.Calls.ConvertAll(c => c.Value.Length == 0 ? null : c.Value[0]).ToArray());
            // Index 13 is the last send, so this pins the callback name used for the address book
            // change.
            Assert.Equal("OnMyProfileUseAddressBookChange", recorder.Calls[13].Key);
        }

        [Fact]
        public void ProfileAndDetailedProfileFieldsAreRead()
        {
            Start();
            RENRELIAProfile profile = new RENRELIAProfile(3);
            RenreliaNative.Answer("renreliaGetProfileMemberNo", args => 300L);
            RenreliaNative.Answer("renreliaIsValidUser", args => true);
            RenreliaNative.Answer("renreliaIsOnlineExposed", args => false);
            // The last login date comes back as a fourteen-digit string running from year to
            // second, which GetLastLoginDate parses into a DateTime with those fields.
            RenreliaNative.Answer("renreliaGetLastLoginDate", args => "20261209230000");
            RenreliaNative.Answer("renreliaGetRecentPlayedGameNo", args => 77);
            // The second URL getter echoes the member number, so the expected URL shows
            // GetProfileImageURL passes 300 first; the boolean flag is not checked here.
            RenreliaNative.Answer("renreliaGetProfileImageUrl2", args => "https://img/" + args[0]);
            Assert.Equal(300L, profile.GetMemberNo());
            Assert.True(profile.IsValid());
            Assert.False(profile.IsOnlineExposed());
            Assert.Equal(new DateTime(2026, 12, 9, 23, 0, 0), profile.GetLastLoginDate());
            Assert.Equal(77, profile.GetRecentPlayedGameNo());
            Assert.Equal("https://img/300", RENRELIAProfile.GetProfileImageURL(300L, true));

            // A native answer of -1 makes GetDetailedProfile return null instead of wrapping a
            // handle.
            RenreliaNative.Answer("renreliaGetDetailedProfile", args => -1);
            Assert.Null(profile.GetDetailedProfile());
            // Any other value becomes the detailed profile's handle, here 8, which Dispose later
            // releases.
            RenreliaNative.Answer("renreliaGetDetailedProfile", args => 8);
            RENRELIADetailedProfile detailed = profile.GetDetailedProfile();
            RenreliaNative.Answer("renreliaIsAdmin", args => true);
            // Relation types arrive as integers: 1 maps to FOLLOW and 2 maps to BLOCK in the
            // asserts below.
            RenreliaNative.Answer("renreliaGetRelationTypeFromMe", args => 1);
            RenreliaNative.Answer("renreliaGetRelationTypeToMe", args => 2);
            RenreliaNative.Answer("renreliaIsNicknameChanged", args => true);
            RenreliaNative.Answer("renreliaGetAge", args => 30);
            RenreliaNative.Answer("renreliaGetGender", args => 2);
            RenreliaNative.Answer("renreliaGetTodayWords", args => "words");
            RenreliaNative.Answer("renreliaIsAgeExposed", args => true);
            RenreliaNative.Answer("renreliaIsGenderExposed", args => false);
            // The punishment count adds the type's integer to 10. So 11 means PROFILEIMAGE is sent
            // as 1, and 10 means TODAYWORDS is sent as 0.
            RenreliaNative.Answer("renreliaGetPunishmentCount", args => 10 + (int)args[1]);
            // Only type 1 gets the later end date, so the date assert also confirms that
            // PROFILEIMAGE is sent as 1 in the second argument.
            RenreliaNative.Answer("renreliaGetPunishmentEndDate", args => (int)args[1] == 1 ? "20270101000000" : "20260601000000");
            // The played game list is written as a count of 2 followed by the items, and must come
            // back as a list of exactly those two items.
            RenreliaNative.Answer("renreliaGetPlayedGameNoList", args => RenreliaNative.Write(2, 5, 6));
            RenreliaNative.Answer("renreliaGetGameUserData", args => "user-data");
            Assert.True(detailed.IsAdmin());
            Assert.Equal(RENRELIADetailedProfile.RENRELIARelationType.RENRELIA_RELATIONTYPE_FOLLOW, detailed.GetRelationTypeFromMe());
            Assert.Equal(RENRELIADetailedProfile.RENRELIARelationType.RENRELIA_RELATIONTYPE_BLOCK, detailed.GetRelationTypeToMe());
            Assert.True(detailed.IsNicknameChanged());
            Assert.Equal(30, detailed.GetAge());
            Assert.Equal(RENRELIADetailedProfile.RENRELIAGender.RENRELIA_GENDER_FEMALE, detailed.GetGender());
            Assert.Equal("words", detailed.GetTodayWords());
            Assert.True(detailed.IsAgeExposed());
            Assert.False(detailed.IsGenderExposed());
            Assert.Equal(11, detailed.GetPunishmentCount(RENRELIADetailedProfile.RENRELIAPunishmentType.RENRELIA_PUNISHTYPE_PROFILEIMAGE));
            Assert.Equal(10, detailed.GetPunishmentCount(RENRELIADetailedProfile.RENRELIAPunishmentType.RENRELIA_PUNISHTYPE_TODAYWORDS));
            Assert.Equal(new DateTime(2027, 1, 1), detailed.GetPunishmentEndDate(RENRELIADetailedProfile.RENRELIAPunishmentType.RENRELIA_PUNISHTYPE_PROFILEIMAGE));
            Assert.Equal(new List<int> { 5, 6 }, detailed.GetPlayedGameNoList());
            Assert.Equal("user-data", detailed.GetGameUserData());

            // Dispose must release handle 8 through renreliaReleaseObject.
            detailed.Dispose();
            Assert.Equal(8, Call("renreliaReleaseObject").Args[0]);
        }

        [Fact]
        public void ProfilesDetailedProfilesImageUrlsAndGameNosAreLoaded()
        {
            Start();
            RENRELIAProfile profile = new RENRELIAProfile(3);
            // Loading the detailed profile sends the owning profile's handle 3.
            profile.LoadDetailedProfile(Recorder.For<RENRELIAProfile.RENRELIALoadDetailedProfileCB>(out Recorder detailed));
            Assert.Equal(3, Call("renreliaLoadDetailedProfile").Args[0]);
            Answer("renreliaLoadDetailedProfile", "onDetailedProfileLoad", Values(new object[] { 9 }, Result()));
            // Age is scripted as 40 plus the handle, so 49 proves the loaded object uses handle 9
            // from the answer.
            RenreliaNative.Answer("renreliaGetAge", args => 40 + (int)args[0]);
            Assert.Equal(49, ((RENRELIADetailedProfile)detailed.Single("OnDetailedProfileLoad")[0]).GetAge());

            // The member list is sent as an array of longs, followed by the flag.
            RENRELIAProfile.RequestProfileImageUrls(new List<long> { 1L, 2L }, true, Recorder.For<RENRELIAProfile.RENRELIARequestProileImageUrlsCB>(out Recorder urls));
            Assert.Equal(new object[] { new[] { 1L, 2L }, true }, Call("renreliaLoadProfileImageUrls").Args[..2]);
            // The answer is a count and then that many URL strings, which arrive in order as a
            // list.
            Answer("renreliaLoadProfileImageUrls", "onProfileImageUrlsLoad", Values(new object[] { 2, "u1", "u2" }, Result()));
            Assert.Equal(new List<string> { "u1", "u2" }, urls.Single("OnProfileImageUrlsReceive")[0]);

            RENRELIAProfile.LoadProfiles(new List<long> { 5L }, Recorder.For<RENRELIAProfile.RENRELIALoadProfilesCB>(out Recorder profiles));
            Assert.Equal(new[] { 5L }, Call("renreliaLoadProfiles").Args[0]);
            // The answer holds one profile with handle 21. The nickname getter echoes the handle,
            // which shows the list item carries it.
            Answer("renreliaLoadProfiles", "onProfilesLoad", Values(new object[] { 1, 21 }, Result()));
            RenreliaNative.Answer("renreliaGetNickname", args => "n" + args[0]);
            Assert.Equal("n21", Assert.Single((List<RENRELIAProfile>)profiles.Single("OnProfilesLoad")[0]).GetNickname());

            RENRELIAProfile.QueryCurrentGameNos(new List<long> { 5L }, Recorder.For<RENRELIAProfile.RENRELIAQueryCurrentGameNosCB>(out Recorder games));
            // The answer is a count of 1 followed by a member number and game number pair, which
            // becomes a one-entry dictionary.
            Answer("renreliaLoadCurrentGameNos", "onCurrentGameNosLoad", Values(new object[] { 1, 5L, 700 }, Result()));
            Assert.Equal(new Dictionary<long, int> { { 5L, 700 } }, games.Single("OnCurrentGameNosReceive")[0]);
        }
    }
}
