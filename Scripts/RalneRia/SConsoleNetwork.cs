/*
 * Connects a log console to its peer in one of three modes: a TCP host, a TCP client, or a local
 * mode that passes byte arrays through the shared LocalPacketMgr lists. Incoming bytes, from a
 * socket or a local list, become packets through PacketFactory and are queued under a lock. Update
 * then drains that queue and hands each packet to the matching public delegate. Outgoing packets
 * are serialized with Write and sent to all clients, to the server, or to the local list,
 * depending on which socket is set. Nothing is received and no system-info request is answered
 * unless Update is called regularly.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Net.Sockets;
using UnityEngine;

namespace RalneRia
{
    public enum NetworkEventType
    {
        START_SERVER,
        COMPLETE_ACCEPT_CLIENT,
        DISCONNECT_CLIENT,
        SHOUT_DOWN_SERVER,
        START_CONNECT_SERVER,
        COMPLETE_CONNECT_SERVER,
        DISCONNECT_SERVER,
        START_LOCAL,
    }

    public enum NetworkStateType
    {
        START,
        END,
    }

    public enum SConsoleNetworkType
    {
        REMOTE,
        LOCAL,
    }

    public enum SConsoleType
    {
        APPLICATION,
        EDITOR,
    }

    public class SConsoleNetwork
    {
        public SConsoleType consoleType { get; set; }

        /// <summary>
        /// StartHost drops any client and StartClient drops any server, so normally only one of
        /// these is set; _SendPacket prefers the server if both are.
        /// </summary>
        private AsyncSocketServer _socketServer;
        private AsyncSocketClient _socketClient;

        /// <summary>
        /// Reset to zero by StartHost and StartClient and raised only by SendCommand, including in
        /// local mode.
        /// </summary>
        public int sendCommandCount { get; private set; }

        public System.Action<LogData> delegateOnReceiveLog { get; set; }
        public System.Action<string> delegateOnReceiveSystemMessage { get; set; }
        public System.Action<string> delegateOnReceiveCommand { get; set; }
        public System.Action<string> delegateOnReceiveRegistCommand { get; set; }
        public System.Action<SystemInfoData> delegateOnReceiveSystemInfo { get; set; }

        /// <summary>
        /// Receives events from whichever socket is active, plus START_LOCAL raised directly by
        /// StartLocal.
        /// </summary>
        public System.Action<NetworkEventType> delegateOnNetwokrEvent { get; set; }

        /// <summary>
        /// Packets waiting for Update; _DelegateOnReceive adds and Update drains, so every access
        /// goes through lock (_packetList).
        /// </summary>
        private List<AbstractPacket> _packetList = new List<AbstractPacket>();

        /// <summary>
        /// Set while a request packet is processed inside Update; the reply is sent at the start of
        /// the next Update call, after which the flag is cleared.
        /// </summary>
        private bool _isRequestSystemInfo;

        public SConsoleNetwork(SConsoleType consoleType_)
        {
            this.consoleType = consoleType_;
        }

        /// <summary>
        /// Only raises the event and creates no socket, so sends fall through to LocalPacketMgr as
        /// long as both sockets are null.
        /// </summary>
        public void StartLocal()
        {
            _DelegateOnNetworkEvent(NetworkEventType.START_LOCAL);
        }

        /// <summary>
        /// Any existing server is shut down and replaced rather than reused; delegates are wired
        /// before StartServer so events raised during startup reach this object.
        /// </summary>
        public void StartHost(int _connectPort = 27889, int _maxConnection = 10)
        {
            if (_socketServer != null)
            {
                _socketServer.ShoutDown();
            }
            _socketServer = new AsyncSocketServer();
            _socketServer.delegateOnReceive = _DelegateOnReceive;
            _socketServer.delegateOnSystemLog = _DelegateOnSystemLog;
            _socketServer.delegateOnNetworkEvent = _DelegateOnNetworkEvent;
            _socketServer.StartServer(_connectPort, _maxConnection);

            if (_socketClient != null)
            {
                _socketClient.ShoutDown();
                _socketClient = null;
            }

            this.sendCommandCount = 0;
        }

        /// <summary>
        /// An existing client object is reused, and its delegates are reassigned on every call.
        /// </summary>
        public void StartClient(string _ipAdress, int _port = 27889)
        {
            if (_socketClient == null)
            {
                _socketClient = new AsyncSocketClient();
            }

            _socketClient.delegateOnReceive = _DelegateOnReceive;
            _socketClient.delegateOnSystemLog = _DelegateOnSystemLog;
            _socketClient.delegateOnNetworkEvent = _DelegateOnNetworkEvent;

            _socketClient.ConnectServer(_ipAdress, _port);

            if (_socketServer != null)
            {
                _socketServer.ShoutDown();
                _socketServer = null;
            }

            this.sendCommandCount = 0;
        }

        /// <summary>
        /// Shuts sockets down but keeps the references, so IsShoutDown keeps reporting their state
        /// and _SendPacket still routes to them instead of the local lists.
        /// </summary>
        public void End()
        {
            if (_socketClient != null)
                _socketClient.ShoutDown();
            if (_socketServer != null)
                _socketServer.ShoutDown();
        }

        /// <summary>
        /// The client is checked before the server; with neither set, as in local mode, this
        /// reports true.
        /// </summary>
        public bool IsShoutDown()
        {
            if (_socketClient != null)
                return _socketClient.IsShoutDown();
            if (_socketServer != null)
                return _socketServer.IsShoutDown();
            return true;
        }

        /// <summary>
        /// The first four bytes, read as an Int32 in machine byte order, select the packet type, so
        /// a non-null array must hold at least four bytes or BitConverter throws; null input is
        /// ignored.
        /// </summary>
        private void _DelegateOnReceive(byte[] _receiveByteArray)
        {
            if (_receiveByteArray != null)
            {

                AbstractPacket.Type type = (AbstractPacket.Type)BitConverter.ToInt32(_receiveByteArray, 0);
                AbstractPacket receivePacket = PacketFactory.Instance(type);
                // Only the raw bytes are copied here; decoding waits for Read in _ProcessPacket,
                // which runs inside Update.
                receivePacket.CopyFrom(_receiveByteArray);

                lock (_packetList)
                {
                    _packetList.Add(receivePacket);
                }
            }
        }

        /// <summary>
        /// Runs only from Update while the _packetList lock is held, so every delegate below is
        /// invoked under that lock; types without a case are read and then dropped.
        /// </summary>
        void _ProcessPacket(AbstractPacket _packet)
        {
            if (_packet != null)
            {
                _packet.Read();
                switch (_packet.type)
                {
                    case AbstractPacket.Type.LOG:
                        {
                            LogPacket logPacket = _packet as LogPacket;
                            if (logPacket != null && delegateOnReceiveLog != null)
                            {
                                delegateOnReceiveLog(logPacket.data);
                            }
                            break;
                        }
                    case AbstractPacket.Type.SYSTEM_LOG:
                        {
                            SystemLogPacket logPacket = _packet as SystemLogPacket;
                            if (logPacket != null && delegateOnReceiveSystemMessage != null)
                            {
                                delegateOnReceiveSystemMessage(logPacket.stateDescription);
                            }
                            break;
                        }
                    case AbstractPacket.Type.COMMAND:
                        {
                            CommandPacket commandPacket = _packet as CommandPacket;
                            if (delegateOnReceiveCommand != null)
                            {
                                delegateOnReceiveCommand.Invoke(commandPacket.command);
                            }
                            break;
                        }
                    case AbstractPacket.Type.REGIST_COMMAND:
                        {
                            RegistCommandPacket commandPacket = _packet as RegistCommandPacket;
                            if (delegateOnReceiveRegistCommand != null)
                            {
                                delegateOnReceiveRegistCommand.Invoke(commandPacket.command);
                            }
                            break;
                        }
                    case AbstractPacket.Type.SYSTEM_INFO:
                        {
                            SystemInfoPacket infoPacket = _packet as SystemInfoPacket;
                            // One packet type carries both directions: a request only sets the
                            // flag for Update to answer, and a response carries data for the
                            // delegate.
                            if (infoPacket.isRequest)
                            {
                                _isRequestSystemInfo = true;
                            }
                            else
                            {
                                if (infoPacket != null && delegateOnReceiveSystemInfo != null)
                                {
                                    delegateOnReceiveSystemInfo(infoPacket.data);
                                }
                            }
                            break;
                        }
                }
            }
        }

        public void SendLog(LogType _logType, string _logMessage, int _skipFrameCount)
        {
            LogPacket logPacket = new LogPacket();
            logPacket.data.logType = _logType;
            logPacket.data.logContent = _logMessage;

            {
                string fullStackTrace = StackTraceUtility.ExtractStackTrace();
                string[] frames = fullStackTrace.Split('\n');
                if (frames.Length > _skipFrameCount)
                {
                    StringBuilder stringBuilder = new StringBuilder();
                    for (int i = _skipFrameCount; i < frames.Length; i++)
                    {
                        stringBuilder.Append(frames[i]);
                        stringBuilder.Append('\n');
                    }

                    logPacket.data.logStackTrace = stringBuilder.ToString();
                }
                else
                {
                    // If there are too few lines to skip, the full unfiltered trace is sent.
                    logPacket.data.logStackTrace = StackTraceUtility.ExtractStackTrace();
                }
            }

            // The file path and line number come from the System.Diagnostics frame at the same
            // skip index and are left unset when there are too few frames.
            StackTrace st = new StackTrace(true);
            if (st.FrameCount > _skipFrameCount)
            {
                logPacket.data.filePath = st.GetFrame(_skipFrameCount).GetFileName();
                logPacket.data.lineNumber = st.GetFrame(_skipFrameCount).GetFileLineNumber();
            }

            // Write fills _byteArrayBuffer, which is what _SendPacket transmits, so it must run
            // first.
            logPacket.Write();
            _SendPacket(logPacket);
        }

        public void SendCommand(string command_)
        {
            CommandPacket commandPacket = new CommandPacket();
            commandPacket.command = command_;

            commandPacket.Write();
            _SendPacket(commandPacket);
            this.sendCommandCount++;
        }

        public void SendRegistCommand(string command_)
        {
            RegistCommandPacket commandPacket = new RegistCommandPacket();
            commandPacket.command = command_;

            commandPacket.Write();
            _SendPacket(commandPacket);
        }

        public void SendRquestSystemInfo()
        {
            SystemInfoPacket infoPacket = new SystemInfoPacket();
            infoPacket.isRequest = true;

            infoPacket.Write();
            _SendPacket(infoPacket);
        }

        /// <summary>
        /// Route order: the server broadcasts to every client, otherwise the client sends to the
        /// server, otherwise the packet is placed in the local list for this console's own side.
        /// </summary>
        private void _SendPacket(AbstractPacket packet_)
        {
            if (_socketServer != null)
            {
                _socketServer.SendToAllClients(packet_._byteArrayBuffer, packet_.packetSize);
            }
            else if (_socketClient != null)
            {
                _socketClient.SendToServer(packet_._byteArrayBuffer, packet_.packetSize);
            }
            else
            {
                // The application fills the application list and the editor fills the editor list;
                // Update on each side reads the other side's list, so two instances of opposite
                // types exchange packets.
                switch (this.consoleType)
                {
                    case SConsoleType.APPLICATION:
                        LocalPacketMgr.Instance.AddApplicationPacket(packet_._byteArrayBuffer);
                        break;
                    case SConsoleType.EDITOR:
                        LocalPacketMgr.Instance.AddEditorPacket(packet_._byteArrayBuffer);
                        break;
                }
            }
        }

        /// <summary>
        /// Order per call: answer any pending system-info request, pull local bytes from the peer's
        /// list into the queue, then process the queue.
        /// </summary>
        public void Update()
        {
            if (_isRequestSystemInfo)
            {
                _SendSystemInfo();
                _isRequestSystemInfo = false;
            }

            switch (this.consoleType)
            {
                case SConsoleType.APPLICATION:
                    lock (LocalPacketMgr.Instance.editorByteArrayList)
                    {
                        // Local arrays take the same path as socket data, so they are parsed and
                        // queued and then processed in the same call.
                        foreach (byte[] localBytArray in LocalPacketMgr.Instance.editorByteArrayList)
                        {
                            _DelegateOnReceive(localBytArray);
                        }

                        // Cleared while the lock is still held, so no array added after the loop
                        // is dropped unread.
                        LocalPacketMgr.Instance.ClearEditorPacket();
                    }
                    break;
                case SConsoleType.EDITOR:
                    lock (LocalPacketMgr.Instance.applicationByteArrayList)
                    {
                        foreach (byte[] localBytArray in LocalPacketMgr.Instance.applicationByteArrayList)
                        {
                            _DelegateOnReceive(localBytArray);
                        }

                        LocalPacketMgr.Instance.ClearApplicationPacket();
                    }
                    break;
            }

            lock (_packetList)
            {
                foreach (AbstractPacket receivePacket in _packetList)
                {
                    _ProcessPacket(receivePacket);
                }

                _packetList.Clear();
            }
        }

        /// <summary>
        /// The reply is a snapshot of UnityEngine.SystemInfo values taken when it is sent, with
        /// isRequest false so the receiver passes it to delegateOnReceiveSystemInfo.
        /// </summary>
        void _SendSystemInfo()
        {
            SystemInfoPacket infoPacket = new SystemInfoPacket();
            infoPacket.isRequest = false;
            infoPacket.data.operatingSystem = SystemInfo.operatingSystem;
            infoPacket.data.deviceModel = SystemInfo.deviceModel;
            infoPacket.data.systemMemorySize = SystemInfo.systemMemorySize;
            infoPacket.data.processorCount = SystemInfo.processorCount;
            infoPacket.data.graphicsDeviceName = SystemInfo.graphicsDeviceName;
            infoPacket.data.graphicsMemorySize = SystemInfo.graphicsMemorySize;
            infoPacket.data.maxTextureSize = SystemInfo.maxTextureSize;

            infoPacket.Write();
            _SendPacket(infoPacket);
        }

        /// <summary>
        /// System messages are not sent to the peer; they are encoded and looped back into this
        /// object's own receive queue, so delegateOnReceiveSystemMessage fires during the next
        /// Update.
        /// </summary>
        private void _DelegateOnSystemLog(string _state)
        {
            SystemLogPacket logPacket = new SystemLogPacket();
            logPacket.stateDescription = _state;

            logPacket.Write();

            _DelegateOnReceive(logPacket._byteArrayBuffer);
        }

        void _DelegateOnNetworkEvent(NetworkEventType _eventType)
        {
            if (delegateOnNetwokrEvent != null)
            {
                delegateOnNetwokrEvent(_eventType);
            }
        }
    }
}
