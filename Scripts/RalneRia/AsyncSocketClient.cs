/*
 * Client end of the console connection. ConnectServer shuts any earlier connection under _lock,
 * makes a new TcpClient and starts _Connect without awaiting it. _Connect connects, then runs the
 * shared receive loop until the stream ends or fails. Afterwards it shuts down only if that client
 * is still the current one.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace RalneRia
{
    // Connects to a console server over TCP and exchanges packets with it asynchronously.
    public class AsyncSocketClient : AsyncSocket
    {
        private TcpClient _client;
        private bool _isConnected;
        /// <summary>
        /// Starts true, so calling ShoutDown before any connect returns without touching the null
        /// _client.
        /// </summary>
        private bool _isShoutDown = true;
        private readonly object _lock = new object();

        public void ConnectServer(string ip, int port)
        {
            lock (_lock)
            {
                ShoutDown();
                _client = new TcpClient();
                _isShoutDown = false;
            }
            _SystemLog(string.Format("Connecting to {0}:{1}", ip, port));
            _NetworkEvent(NetworkEventType.START_CONNECT_SERVER);
            _ = _Connect(_client, ip, port);
        }

        private async Task _Connect(TcpClient client, string ip, int port)
        {
            try
            {
                await client.ConnectAsync(ip, port);
                // Set only after a successful connect, so ShoutDown raises the disconnect event
                // only for a connection that was actually made.
                _isConnected = true;
                _SystemLog("Connected to the server");
                _NetworkEvent(NetworkEventType.COMPLETE_CONNECT_SERVER);
                await _ReceivePackets(client.GetStream());
            }
            catch (Exception e) when (e is SocketException || e is IOException || e is ObjectDisposedException)
            {
                _SystemLog(e.Message);
            }
            lock (_lock)
            {
                // An older connection that finishes after a reconnect must not close the newer
                // client.
                if (client == _client)
                {
                    ShoutDown();
                }
            }
        }

        public void SendToServer(byte[] bytes, int size)
        {
            // Send failures are logged through _SystemLog rather than thrown.
            _Send(_client, bytes, size);
        }

        public void ShoutDown()
        {
            if (_isShoutDown)
            {
                return;
            }
            _isShoutDown = true;
            _client.Close();
            if (_isConnected)
            {
                _isConnected = false;
                _SystemLog("Disconnected from the server");
                _NetworkEvent(NetworkEventType.DISCONNECT_SERVER);
            }
        }

        public bool IsShoutDown()
        {
            return _isShoutDown;
        }
    }
}
