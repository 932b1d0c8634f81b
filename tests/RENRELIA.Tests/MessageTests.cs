/*
 * Cover the message statics: loading and counting messages, sending text, packets and push
 * notifications, toggling push delivery, and the receive listeners. Each asynchronous call is
 * checked for the arguments it hands the native layer, then answered with a scripted message keyed
 * by its callback handle. Listener messages are sent with no handle. Some per-handle getters are
 * registered only after the message object exists, which shows its fields are fetched when the
 * getter runs.
 */
using System;
using System.Collections.Generic;
using com.evlerel.renrelia.unity;
using Xunit;
using static RENRELIA.Tests.Plugin;

namespace RENRELIA.Tests
{
    public class MessageTests
    {
        [Fact]
        public void MessagesAreLoadedAndRead()
        {
            Start();
            RENRELIAMessage.LoadMessagesFromMessageNo(500L, 10, Recorder.For<RENRELIAMessage.RENRELIALoadMessagesCB>(out Recorder recorder));
            // The start message number and the page size are the first two native arguments.
            Assert.Equal(new object[] { 500L, 10 }, Call("renreliaLoadMessagesFromMessageNo").Args[..2]);
            RenreliaNative.Answer("renreliaGetMessageNo", args => 500L + (int)args[0]);
            RenreliaNative.Answer("renreliaGetMessageSenderMemberNo", args => 1L);
            RenreliaNative.Answer("renreliaGetMessageReceiverMemberNo", args => 2L);
            // Content type 1 must map to the IMAGE enum value.
            RenreliaNative.Answer("renreliaGetMessageContentType", args => 1);
            RenreliaNative.Answer("renreliaGetMessageContent", args => "hi");
            RenreliaNative.Answer("renreliaGetMessageSendedDate", args => "20261210120000");
            RenreliaNative.Answer("renreliaIsMessageSenderAdmin", args => false);
            RenreliaNative.Answer("renreliaIsMessageReceiverAdmin", args => true);
            // After the handle comes one message, whose handle 3 makes its number 503.
            Answer("renreliaLoadMessagesFromMessageNo", "onMessageLoad", Values(new object[] { 1, 3 }, Result()));

            RENRELIAMessage message = Assert.Single((List<RENRELIAMessage>)recorder.Single("OnMessagesLoad")[0]);
            Assert.Equal(503L, message.GetMessageNo());
            Assert.Equal(1L, message.GetSenderMemberNo());
            Assert.Equal(2L, message.GetReceiverMemberNo());
            Assert.Equal(RENRELIAMessage.RENRELIAMessageContentType.RENRELIA_MESSAGECONTENTTYPE_IMAGE, message.GetContentType());
            Assert.Equal("hi", message.GetContent());
            // The sended-date string is parsed as yyyyMMddHHmmss.
            Assert.Equal(new DateTime(2026, 12, 10, 12, 0, 0), message.GetSendedDate());
            Assert.False(message.IsSenderAdmin());
            Assert.True(message.IsReceiverAdmin());
        }

        [Fact]
        public void NewMessagesAndNoticesAreCounted()
        {
            Start();
            RENRELIAMessage.QueryNewMessageCount(Recorder.For<RENRELIAMessage.RENRELIAQueryNewMessageCountCB>(out Recorder messages));
            // Message and notice counts each come in their own native message, with the count as
            // the only value.
            Answer("renreliaLoadNewMessageCount", "onNewMessageCountLoad", Values(new object[] { 4 }, Result()));
            Assert.Equal(4, messages.Single("OnNewMessageCountReceive")[0]);

            RENRELIAMessage.QueryNewNoticeCount(Recorder.For<RENRELIAMessage.RENRELIAQueryNewNoticeCountCB>(out Recorder notices));
            Answer("renreliaLoadNewNoticeCount", "onNewNoticeCountLoad", Values(new object[] { 6 }, Result()));
            Assert.Equal(6, notices.Single("OnNewNoticeCountReceive")[0]);
        }

        [Fact]
        public void TextAndPacketAreSent()
        {
            Start();
            RENRELIAMessage.SendTextMessage(20L, "hello", Recorder.For<RENRELIAMessage.RENRELIASendTextMessageCB>(out Recorder text));
            Assert.Equal(new object[] { 20L, "hello" }, Call("renreliaSendTextMessage").Args[..2]);
            // The value 8 is the handle of the sent message object.
            Answer("renreliaSendTextMessage", "onMessageSend", Values(new object[] { 8 }, Result()));
            // This is registered only after the callback fired, so GetContent must ask the native
            // layer when called. Handle 8 yields hello #8.
            RenreliaNative.Answer("renreliaGetMessageContent", args => "hello #" + args[0]);
            Assert.Equal("hello #8", ((RENRELIAMessage)text.Single("OnMessageSend")[0]).GetContent());

            RENRELIAMessage.SendPacket(20L, 3, new byte[] { 1, 2, 3 }, Recorder.For<RENRELIAMessage.RENRELIASendPacketCB>(out Recorder packet));
            // The byte array is passed on as given, after the member number and 3.
            Assert.Equal(new object[] { 20L, 3, new byte[] { 1, 2, 3 } }, Call("renreliaSendPacket").Args[..3]);
            // A packet answer carries only the result, with no values.
            Answer("renreliaSendPacket", "onPacketSend", Result());
            Assert.Single(packet.Calls);
        }

        [Fact]
        public void PushNotificationIsSentWithItsData()
        {
            Start();
            RENRELIAMessage.SendPushNotification(20L, "come back", new Dictionary<string, string> { { "k1", "v1" }, { "k2", "v2" } },
                Recorder.For<RENRELIAMessage.RENRELIASendPushNotificationCB>(out Recorder recorder));
            // The dictionary is split into parallel key and value arrays in insertion order.
            Assert.Equal(new object[] { 20L, "come back", new[] { "k1", "k2" }, new[] { "v1", "v2" } }, Call("renreliaSendPushNotification").Args[..4]);
            Answer("renreliaSendPushNotification", "onPushNotificationSend", Result());
            Assert.True(((RENRELIAResult)recorder.Single("OnPushNotificationSend")[0]).IsSuccess());
        }

        [Theory]
        [InlineData(0L, "message")]
        [InlineData(20L, "")]
        public void PushNotificationWithBadParametersIsAnsweredAtOnce(long memberNo, string message)
        {
            Start();
            RENRELIAMessage.SendPushNotification(memberNo, message, new Dictionary<string, string>(),
                Recorder.For<RENRELIAMessage.RENRELIASendPushNotificationCB>(out Recorder recorder));
            // Member number 0 or an empty message is rejected before any native call, and the
            // callback gets code 4099 at once.
            Assert.Equal(4099, ((RENRELIAResult)recorder.Single("OnPushNotificationSend")[0]).GetCode());
            // LastCall is used directly because Call would fail the test on a missing call.
            Assert.Null(RenreliaNative.LastCall("renreliaSendPushNotification"));
        }

        [Fact]
        public void PushNotificationIsSetAndRead()
        {
            Start();
            RENRELIAMessage.SetPushNotification(false, Recorder.For<RENRELIAMessage.RENRELIASetPushNotificationCB>(out Recorder recorder));
            Assert.Equal(false, Call("renreliaSetPushNotification").Args[0]);
            Answer("renreliaSetPushNotification", "onPushNotificationSet", Result());
            Assert.Single(recorder.Calls);
            RenreliaNative.Answer("renreliaIsEnablePushNotification", args => true);
            // The enable flag is read synchronously from the native answer, which here differs
            // from the value just set.
            Assert.True(RENRELIAMessage.IsEnablePushNotification());
        }

        [Fact]
        public void ReceiveListenersHearMessagesPacketsAndPushNotifications()
        {
            Start();
            RENRELIAMessage.AddMessageReceiveListener(Recorder.For<RENRELIAMessage.RENRELIAReceiveMessageListener>(out Recorder message));
            RENRELIAMessage.AddPacketReceiveListener(Recorder.For<RENRELIAMessage.RENRELIAReceivePacketListener>(out Recorder packet));
            RENRELIAMessage.AddPushNotificationReceiveListener(Recorder.For<RENRELIAMessage.RENRELIAReceivePushNotificationListener>(out Recorder push));

            // Listener messages use Send, not Answer, so no handle precedes the values.
            Send("onMessageReceive", 15);
            // The packet message carries two ints, a long and the payload as Base64, which the
            // listener receives decoded.
            Send("onPacketReceive", 2, 1, 44L, Convert.ToBase64String(new byte[] { 9, 8, 7 }));
            // The push message carries the pair count 2, then alternating keys and values.
            Send("onPushNotificationReceive", 2, "a", "1", "b", "2");

            // This is answered after the listener already holds the message, so the number is
            // fetched on read: handle 15 gives 15L.
            RenreliaNative.Answer("renreliaGetMessageNo", args => (long)(int)args[0]);
            Assert.Equal(15L, ((RENRELIAMessage)message.Single("OnMessageReceive")[0]).GetMessageNo());
            Assert.Equal(new object[] { 2, 1, 44L, new byte[] { 9, 8, 7 } }, packet.Single("OnPacketReceive"));
            Assert.Equal(new Dictionary<string, string> { { "a", "1" }, { "b", "2" } }, push.Single("OnPushNotificationReceive")[0]);
        }
    }
}
