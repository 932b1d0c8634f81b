/*
 * Exercise the game-mail and item-delivery statics by checking the arguments they pass to the
 * native layer and replaying its answer messages. Mails come back as native handles, and their
 * getters are answered per handle, so each value the test sees traces to the handle that asked for
 * it. Dispose releases that handle. Item delivery instead arrives as one flat message that the
 * plug-in unpacks into item records.
 */
using System;
using System.Collections.Generic;
using com.evlerel.renrelia.unity;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class MailTests
    {
        [Fact]
        public void APageOfMailsIsLoadedAndEachMailRead()
        {
            Start();
            RENRELIAGameMail.LoadGameMails(3, RENRELIAGameMail.RENRELIAGameMailBoxType.RENRELIA_GAMEMAIL_BOX_INCOMING,
                new DateTime(2026, 1, 2, 3, 4, 5), 2, 20, true, Recorder.For<RENRELIAGameMail.RENRELIALoadGameMailsForPageCB>(out Recorder recorder));
            // The incoming box travels as 1 and the DateTime as a yyyyMMddHHmmss string. Handle()
            // later finds the callback handle among the arguments after these six.
            Assert.Equal(new object[] { 3, 1, "20260102030405", 2, 20, true }, Call("renreliaLoadGameMails").Args[..6]);

            // Getters are answered by handle, so handle 41 yields mail number 1041.
            RenreliaNative.Answer("renreliaGetGameMailNo", args => 1000L + (int)args[0]);
            RenreliaNative.Answer("renreliaGetGameMailSenderMemberNo", args => 7L);
            RenreliaNative.Answer("renreliaGetGameMailReceiverMemberNo", args => 8L);
            RenreliaNative.Answer("renreliaIsGameMailSenderAdmin", args => true);
            RenreliaNative.Answer("renreliaIsGameMailReceiverAdmin", args => false);
            RenreliaNative.Answer("renreliaGetGameMailContentType", args => 3);
            RenreliaNative.Answer("renreliaGetGameMailContent", args => "hello");
            RenreliaNative.Answer("renreliaGetGameMailSentDate", args => "20261201090000");
            RenreliaNative.Answer("renreliaGetGameMailReceivedDate", args => "20261201090130");
            // A null reserved field must come back as string.Empty.
            RenreliaNative.Answer("renreliaGetGameMailReserved", args => null);
            // After the handle come a count of 2, the mail handles 41 and 42, then 5, which the
            // callback receives as its second argument.
            Answer("renreliaLoadGameMails", "onGameMailsLoad", Values(new object[] { 2, 41, 42, 5 }, Result()));

            object[] answer = recorder.Single("OnGameMailsLoad");
            var mails = (List<RENRELIAGameMail>)answer[0];
            Assert.Equal(5, answer[1]);
            Assert.Equal(new[] { 1041L, 1042L }, mails.ConvertAll(m => m.GetMailNo()));
            RENRELIAGameMail mail = mails[1];
            Assert.Equal(7L, mail.GetSenderMemberNo());
            Assert.Equal(8L, mail.GetReceiverMemberNo());
            Assert.True(mail.IsSenderAdmin());
            Assert.False(mail.IsReceiverAdmin());
            Assert.Equal(3, mail.GetContentType());
            Assert.Equal("hello", mail.GetContent());
            Assert.Equal(new DateTime(2026, 12, 1, 9, 0, 0), mail.GetSentDate());
            Assert.Equal(new DateTime(2026, 12, 1, 9, 1, 30), mail.GetReceivedDate());
            Assert.Equal(string.Empty, mail.GetReserved());
            // The last reserved lookup was made with the second mail's handle.
            Assert.Equal(42, Call("renreliaGetGameMailReserved").Args[0]);

            mail.Dispose();
            // Disposing releases the native object by the same handle.
            Assert.Equal(42, Call("renreliaReleaseObject").Args[0]);
        }

        [Fact]
        public void NewMailsAreCounted()
        {
            Start();
            // The native count message onGameMailCountLoad is routed to the OnGameMailCountReceive
            // callback method.
            RENRELIAGameMail.QueryNewGameMailCount(1, Recorder.For<RENRELIAGameMail.RENRELIAQueryNewGameMailCountCB>(out Recorder recorder));
            Answer("renreliaLoadNewGameMailCount", "onGameMailCountLoad", Values(new object[] { 12 }, Result()));
            Assert.Equal(12, recorder.Single("OnGameMailCountReceive")[0]);
        }

        [Fact]
        public void ASentMailComesBackAndCanBeModifiedAndRemoved()
        {
            Start();
            RENRELIAGameMail.SendGameMail(300L, 2, "gift", Recorder.For<RENRELIAGameMail.RENRELIASendGameMailCB>(out Recorder sent));
            Assert.Equal(new object[] { 300L, 2, "gift" }, Call("renreliaSendGameMail").Args[..3]);
            // The only value, 77, becomes the handle of the sent mail object, which ModifyGameMail
            // and RemoveGameMail then pass as their first argument.
            Answer("renreliaSendGameMail", "onGameMailSend", Values(new object[] { 77 }, Result()));
            RENRELIAGameMail mail = (RENRELIAGameMail)sent.Single("OnGameMailSend")[0];

            mail.ModifyGameMail(4, "changed", Recorder.For<RENRELIAGameMail.RENRELIAModifyGameMailCB>(out Recorder modified));
            Assert.Equal(new object[] { 77, 4, "changed" }, Call("renreliaModifyGameMail").Args[..3]);
            Answer("renreliaModifyGameMail", "onGameMailModify", Result());
            Assert.Single(modified.Calls);

            mail.RemoveGameMail(RENRELIAGameMail.RENRELIAGameMailBoxType.RENRELIA_GAMEMAIL_BOX_OUTGOING, Recorder.For<RENRELIAGameMail.RENRELIARemoveGameMailCB>(out Recorder removed));
            // The outgoing box travels as 0, against 1 for the incoming box above.
            Assert.Equal(new object[] { 77, 0 }, Call("renreliaRemoveGameMail").Args[..2]);
            // A non-zero code such as 4101 still reaches the remove callback.
            Answer("renreliaRemoveGameMail", "onGameMailRemove", Result(4101));
            Assert.Equal(4101, ((RENRELIAResult)removed.Single("OnGameMailRemove")[0]).GetCode());
        }

        [Fact]
        public void AnItemDeliveryIsRequestedAndFinished()
        {
            Start();
            RENRELIAItemDelivery.RequestItemDelivery(Recorder.For<RENRELIAItemDelivery.RENRELIARequestItemDeliveryCB>(out Recorder recorder));
            Answer("renreliaRequestItemDelivery", "onItemDeliveryRequest",
                Values(new object[] { 9001L, 2, "sword", 11L, 1, "store-a", 501L, "shield", 12L, 3, "store-b", 502L, "receipt-xyz" }, Result()));

            object[] answer = recorder.Single("OnRequestItemDelivery");
            Assert.Equal(9001L, answer[1]);
            var items = (List<RENRELIAItemDelivery.RENRELIAItemInfo>)answer[2];
            Assert.Equal("receipt-xyz", answer[3]);
            Assert.Equal(2, items.Count);
            Assert.Equal("shield", items[1].GetItemId());
            Assert.Equal(12L, items[1].GetItemSequence());
            Assert.Equal(3, items[1].GetQuantity());
            Assert.Equal("store-b", items[1].GetStoreId());
            Assert.Equal(502L, items[1].GetSentMemberNo());

            RenreliaNative.Answer("renreliaFinishItemDelivery", args => true);
            Assert.True(RENRELIAItemDelivery.FinishItemDelivery(9001L, new List<long> { 11L, 12L }));
            // The sequence list reaches the native call as a long array.
            Assert.Equal(new object[] { 9001L, new[] { 11L, 12L } }, Call("renreliaFinishItemDelivery").Args);
        }
    }
}
