/*
 * Server end of the console connection. StartServer listens and starts an accept loop without
 * awaiting it. Each accepted client joins _clients and gets its own receive loop, which removes
 * and closes the client when its stream ends or fails. The accept loop, the receive loops,
 * SendToAllClients and ShoutDown all touch _clients, so each takes its lock. ShoutDown stops the
 * listener, which ends the accept loop through the exception that loop catches, then closes and
 * forgets every client.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace RalneRia
{
    // Accepts consoles over TCP and exchanges packets with them asynchronously.
    public class AsyncSocketServer : AsyncSocket
    {
        private TcpListener _listener;
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        /// <summary>
        /// Starts true, so calling ShoutDown before StartServer returns at once.
        /// </summary>
        private bool _isShoutDown = true;

        public void StartServer(int port, int maxConnection)
        {
            _listener = new TcpListener(IPAddress.Any, port);
            // maxConnection is the backlog of pending connections, not a cap on the number of
            // accepted clients.
            _listener.Start(maxConnection);
            _isShoutDown = false;
            _SystemLog(string.Format("Server started on port {0}", port));
            _NetworkEvent(NetworkEventType.START_SERVER);
            _ = _AcceptClients(_listener);
        }

        private async Task _AcceptClients(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
                lock (_clients)
                {
                    _clients.Add(client);
                }
                _SystemLog(string.Format("Client accepted from {0}", client.Client.RemoteEndPoint));
                _NetworkEvent(NetworkEventType.COMPLETE_ACCEPT_CLIENT);
                _ = _ReceiveFrom(client);
            }
        }

        private async Task _ReceiveFrom(TcpClient client)
        {
            try
            {
                // A read error on a closed stream ends this client the same way as a normal end of
                // stream.
                await _ReceivePackets(client.GetStream());
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
            }
            bool removed;
            lock (_clients)
            {
                // Remove returns false when ShoutDown has already cleared the list. In that case
                // no per-client disconnect event follows ShoutDown's own event.
                removed = _clients.Remove(client);
            }
            client.Close();
            if (removed)
            {
                _SystemLog("Client disconnected");
                _NetworkEvent(NetworkEventType.DISCONNECT_CLIENT);
            }
        }

        public void SendToAllClients(byte[] bytes, int size)
        {
            lock (_clients)
            {
                // Sends run under the lock, so a newly accepted or closing client waits until all
                // the sends finish.
                foreach (TcpClient client in _clients)
                {
                    _Send(client, bytes, size);
                }
            }
        }

        public void ShoutDown()
        {
            if (_isShoutDown)
            {
                return;
            }
            _isShoutDown = true;
            _listener.Stop();
            lock (_clients)
            {
                foreach (TcpClient client in _clients)
                {
                    client.Close();
                }
                _clients.Clear();
            }
            _SystemLog("Server shut down");
            _NetworkEvent(NetworkEventType.SHOUT_DOWN_SERVER);
        }

        public bool IsShoutDown()
        {
            return _isShoutDown;
        }
    }
}
