using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace RalneRia
{
    // What the server and the client share: the delegates they report through, and packets over a TCP stream.
    public abstract class AsyncSocket
    {
        public Action<byte[]> delegateOnReceive { get; set; }
        public Action<string> delegateOnSystemLog { get; set; }
        public Action<NetworkEventType> delegateOnNetworkEvent { get; set; }

        // Hands each whole packet read off the stream to delegateOnReceive, framed by the size in its header,
        // until the stream ends or a header gives a size that no packet has.
        protected async Task _ReceivePackets(NetworkStream stream)
        {
            byte[] header = new byte[AbstractPacket.HEADER_SIZE];
            // With throwOnEndOfStream false a short read means the stream ended, so a peer that
            // closes mid-header ends the loop instead of throwing.
            while (await stream.ReadAtLeastAsync(header, header.Length, false) == header.Length)
            {
                // Bytes 0 to 3 hold the packet type and bytes 4 to 7 the total size. The size
                // includes the header, so a packet with no fields has a size equal to the header
                // length.
                int size = BitConverter.ToInt32(header, 4);
                if (size < header.Length || size > AbstractPacket.MAX_PACKET_SIZE)
                {
                    return;
                }
                byte[] packet = new byte[size];
                // The header is already consumed, so it is copied back in to give
                // delegateOnReceive the whole packet.
                Buffer.BlockCopy(header, 0, packet, 0, header.Length);
                Memory<byte> fields = packet.AsMemory(header.Length);
                if (await stream.ReadAtLeastAsync(fields, fields.Length, false) < fields.Length)
                {
                    return;
                }
                if (delegateOnReceive != null)
                {
                    // Each packet is a new array, so the receiver may keep it.
                    delegateOnReceive(packet);
                }
            }
        }

        protected void _Send(TcpClient client, byte[] bytes, int size)
        {
            try
            {
                client.GetStream().Write(bytes, 0, size);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                // A failed send only logs. The connection stays open until its receive loop ends.
                _SystemLog("Failed to send: " + e.Message);
            }
        }

        protected void _SystemLog(string state)
        {
            if (delegateOnSystemLog != null)
            {
                delegateOnSystemLog(state);
            }
        }

        protected void _NetworkEvent(NetworkEventType eventType)
        {
            if (delegateOnNetworkEvent != null)
            {
                delegateOnNetworkEvent(eventType);
            }
        }
    }
}
