/*
 * Tests console networking between two SConsoleNetwork objects, one editor and one application.
 * They connect over a loopback port or through in-process queues and exchange logs, commands and
 * system info. In the local test nothing arrives until Update runs, and the network tests likewise
 * drive delivery through Pump, which calls Update on each console in turn until a condition holds.
 * The last two tests work below the consoles: they check that each packet type writes and reads
 * back to identical bytes, and that the socket server rebuilds whole packets however the stream is
 * cut.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RalneRia;
using UnityEngine;
using Xunit;

namespace RENRELIA.Tests
{
    public class SConsoleTests
    {
        /// <summary>
        /// Binds to port 0 so the operating system picks an unused loopback port, reads that port
        /// back and releases it for the test to use.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // Runs each console's Update until done holds, for five seconds at most.
        private static void Pump(Func<bool> done, params SConsoleNetwork[] consoles)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < 5000)
            {
                foreach (SConsoleNetwork console in consoles) console.Update();
                Thread.Sleep(5);
            }
            // Checking done once more after the loop makes a timeout fail the test instead of
            // returning silently.
            Assert.True(done());
        }

        private static List<NetworkEventType> Events(SConsoleNetwork console)
        {
            List<NetworkEventType> events = new List<NetworkEventType>();
            // Replaces any earlier handler. The list is locked here and in Has, so additions and
            // reads share one monitor.
            console.delegateOnNetwokrEvent = e => { lock (events) events.Add(e); };
            return events;
        }

        private static bool Has(List<NetworkEventType> events, NetworkEventType e)
        {
            lock (events) return events.Contains(e);
        }

        [Fact]
        public void ConsolesExchangeLogsCommandsAndSystemInfoOverLoopback()
        {
            int port = FreePort();
            SConsoleNetwork editor = new SConsoleNetwork(SConsoleType.EDITOR);
            SConsoleNetwork application = new SConsoleNetwork(SConsoleType.APPLICATION);
            List<NetworkEventType> editorEvents = Events(editor);
            List<NetworkEventType> applicationEvents = Events(application);
            LogData log = null;
            string command = null, registCommand = null;
            SystemInfoData info = null;
            List<string> systemMessages = new List<string>();
            editor.delegateOnReceiveLog = l => log = l;
            editor.delegateOnReceiveSystemInfo = i => info = i;
            editor.delegateOnReceiveSystemMessage = m => systemMessages.Add(m);
            application.delegateOnReceiveCommand = c => command = c;
            application.delegateOnReceiveRegistCommand = c => registCommand = c;

            editor.StartHost(port);
            application.StartClient("127.0.0.1", port);
            Pump(() => Has(editorEvents, NetworkEventType.COMPLETE_ACCEPT_CLIENT) && Has(applicationEvents, NetworkEventType.COMPLETE_CONNECT_SERVER), editor, application);
            // The whole event list is compared, so any extra event before acceptance or connection
            // fails the test.
            Assert.Equal(new[] { NetworkEventType.START_SERVER, NetworkEventType.COMPLETE_ACCEPT_CLIENT }, editorEvents);
            Assert.Equal(new[] { NetworkEventType.START_CONNECT_SERVER, NetworkEventType.COMPLETE_CONNECT_SERVER }, applicationEvents);
            Assert.False(editor.IsShoutDown());
            Assert.False(application.IsShoutDown());

            // The line number is taken from this frame plus one, so it names the SendLog line
            // below. That line must stay directly after this one, because the received log must
            // carry the caller's file and line.
            int line = new StackTrace(true).GetFrame(0).GetFileLineNumber() + 1;
            application.SendLog(LogType.Error, "boom", 1);
            editor.SendCommand("god mode");
            editor.SendRegistCommand("teleport");
            editor.SendRquestSystemInfo();
            Pump(() => log != null && command != null && registCommand != null && info != null, editor, application);

            Assert.Equal(LogType.Error, log.logType);
            Assert.Equal("boom", log.logContent);
            Assert.Contains(nameof(ConsolesExchangeLogsCommandsAndSystemInfoOverLoopback), log.logStackTrace);
            Assert.EndsWith("SConsoleTests.cs", log.filePath);
            Assert.Equal(line, log.lineNumber);
            Assert.Equal("god mode", command);
            Assert.Equal("teleport", registCommand);
            // The count is 1 after both SendCommand and SendRegistCommand, so only the plain
            // command adds to it.
            Assert.Equal(1, editor.sendCommandCount);
            // The system info answer must match values read in this same process.
            Assert.Equal(Environment.ProcessorCount, info.processorCount);
            Assert.Equal(SystemInfo.operatingSystem, info.operatingSystem);
            Assert.NotEmpty(systemMessages);

            application.End();
            // Only the editor is pumped here. The application raises DISCONNECT_SERVER and shuts
            // down from End alone.
            Pump(() => Has(editorEvents, NetworkEventType.DISCONNECT_CLIENT), editor);
            Assert.True(Has(applicationEvents, NetworkEventType.DISCONNECT_SERVER));
            Assert.True(application.IsShoutDown());
            editor.End();
            // The editor's End raises SHOUT_DOWN_SERVER without any Update.
            Assert.True(Has(editorEvents, NetworkEventType.SHOUT_DOWN_SERVER));
            Assert.True(editor.IsShoutDown());
        }

        [Fact]
        public void AClientWithNoServerIsShutDown()
        {
            SConsoleNetwork application = new SConsoleNetwork(SConsoleType.APPLICATION);
            List<NetworkEventType> events = Events(application);
            // Nothing listens on the freed port, so the connect fails and the client shuts down
            // without any event after START_CONNECT_SERVER.
            application.StartClient("127.0.0.1", FreePort());
            Pump(() => application.IsShoutDown(), application);
            Assert.Equal(new[] { NetworkEventType.START_CONNECT_SERVER }, events);
        }

        [Fact]
        public void ConsolesInOneProcessExchangeEachWay()
        {
            SConsoleNetwork editor = new SConsoleNetwork(SConsoleType.EDITOR);
            SConsoleNetwork application = new SConsoleNetwork(SConsoleType.APPLICATION);
            List<NetworkEventType> events = Events(application);
            string log = null, command = null;
            editor.delegateOnReceiveLog = l => log = l.logContent;
            application.delegateOnReceiveCommand = c => command = c;
            // Local mode needs no port. Only the application's events are watched, and START_LOCAL
            // must be the only one.
            editor.StartLocal();
            application.StartLocal();
            Assert.Equal(new[] { NetworkEventType.START_LOCAL }, events);

            application.SendLog(LogType.Log, "local log", 1);
            editor.SendCommand("local command");
            // Nothing is delivered at send time. The editor's Update delivers the application's
            // log, and the application's Update delivers the editor's command.
            Assert.Null(log);
            editor.Update();
            application.Update();

            Assert.Equal("local log", log);
            Assert.Equal("local command", command);
            // After both updates the shared LocalPacketMgr queues must be empty, so each packet is
            // removed once it is delivered.
            Assert.Empty(LocalPacketMgr.Instance.applicationByteArrayList);
            Assert.Empty(LocalPacketMgr.Instance.editorByteArrayList);
        }

        [Fact]
        public void EachPacketIsReadBackWhole()
        {
            LogPacket log = new LogPacket();
            // The content holds non-ASCII letters and the stack trace holds a newline, so text
            // must round-trip beyond plain ASCII.
            log.data = new LogData { logType = LogType.Exception, logContent = "ünïcode", logStackTrace = "at A\nat B", filePath = "/a/b.cs", lineNumber = 42 };
            SystemInfoPacket info = new SystemInfoPacket { isRequest = false };
            info.data = new SystemInfoData { operatingSystem = "os", deviceModel = "model", systemMemorySize = 1, processorCount = 2, graphicsDeviceName = "gpu", graphicsMemorySize = 3, maxTextureSize = 4 };
            AbstractPacket[] packets = { log, new SystemLogPacket { stateDescription = "state" }, new CommandPacket { command = "cmd" }, new RegistCommandPacket { command = "reg" }, info };

            foreach (AbstractPacket packet in packets)
            {
                packet.Write();
                // Write fills _byteArrayBuffer exactly, with packetSize equal to its length.
                Assert.Equal(packet._byteArrayBuffer.Length, packet.packetSize);
                // The first four bytes hold the packet type as an Int32, from which PacketFactory
                // builds an empty packet of the same class.
                AbstractPacket copy = PacketFactory.Instance((AbstractPacket.Type)BitConverter.ToInt32(packet._byteArrayBuffer, 0));
                Assert.Equal(packet.GetType(), copy.GetType());
                copy.CopyFrom(packet._byteArrayBuffer);
                copy.Read();
                copy.Write();
                // Reading a copy and writing it again must give the same bytes, so Read and Write
                // must cover the same fields in the same order.
                Assert.Equal(packet._byteArrayBuffer, copy._byteArrayBuffer);
            }
            LogPacket logCopy = new LogPacket();
            logCopy.CopyFrom(log._byteArrayBuffer);
            logCopy.Read();
            Assert.Equal("ünïcode", logCopy.data.logContent);
            Assert.Equal(42, logCopy.data.lineNumber);
        }

        [Fact]
        public void AStreamSplitOrJoinedAcrossReadsGivesWholePacketsAndABadSizeEndsIt()
        {
            int port = FreePort();
            List<byte[]> received = new List<byte[]>();
            AsyncSocketServer server = new AsyncSocketServer();
            server.delegateOnReceive = bytes => { lock (received) received.Add(bytes); };
            // Each whole packet the server rebuilds is handed to delegateOnReceive as its own byte
            // array.
            server.StartServer(port, 1);
            CommandPacket first = new CommandPacket { command = "first" };
            // A 3000-character command makes the second packet far longer than the first.
            CommandPacket second = new CommandPacket { command = new string('x', 3000) };
            first.Write();
            second.Write();

            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                NetworkStream stream = client.GetStream();
                // The first packet goes out one byte per write, with a flush each time. The server
                // may therefore see it in many pieces and must wait for the rest.
                foreach (byte b in first._byteArrayBuffer)
                {
                    stream.WriteByte(b);
                    stream.Flush();
                }
                byte[] joined = new byte[first.packetSize + second.packetSize];
                Buffer.BlockCopy(first._byteArrayBuffer, 0, joined, 0, first.packetSize);
                Buffer.BlockCopy(second._byteArrayBuffer, 0, joined, first.packetSize, second.packetSize);
                // Both packets then go out in one write, so a single read may hold the end of one
                // packet and the start of the next.
                stream.Write(joined, 0, joined.Length);

                // Waits up to five seconds for the three packets before the client is closed.
                Stopwatch clock = Stopwatch.StartNew();
                while (clock.ElapsedMilliseconds < 5000 && received.Count < 3) Thread.Sleep(5);
            }
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                client.ReceiveTimeout = 5000;
                // The server must close the connection after these eight bytes, so Read returns 0
                // at end of stream instead of waiting out the five-second timeout.
                client.GetStream().Write(new byte[] { 2, 0, 0, 0, 4, 0, 0, 0 });
                Assert.Equal(0, client.GetStream().Read(new byte[1]));
            }
            server.ShoutDown();

            lock (received)
            {
                // Exactly three packets are recorded, in order and byte for byte, with nothing
                // from the rejected bytes.
                Assert.Equal(new[] { first._byteArrayBuffer, first._byteArrayBuffer, second._byteArrayBuffer }, received);
            }
        }
    }
}
