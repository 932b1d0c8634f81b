using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace RalneRia
{
    // A packet is [int32 type][int32 packetSize][fields] in _byteArrayBuffer.
    public abstract class AbstractPacket
    {
        public enum Type
        {
            LOG,
            SYSTEM_LOG,
            COMMAND,
            REGIST_COMMAND,
            SYSTEM_INFO,
        }

        public const int HEADER_SIZE = 8;

        public readonly Type type;
        public byte[] _byteArrayBuffer;
        public int packetSize;

        protected AbstractPacket(Type type_)
        {
            this.type = type_;
        }

        protected abstract void WriteFields(BinaryWriter writer);
        protected abstract void ReadFields(BinaryReader reader);

        // Lays the fields out after the header and sets packetSize.
        public void Write()
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
            {
                writer.Write((int)type);
                writer.Write(0);
                WriteFields(writer);
                packetSize = (int)stream.Length;
                stream.Position = 4;
                writer.Write(packetSize);
                _byteArrayBuffer = stream.ToArray();
            }
        }

        public void Read()
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(_byteArrayBuffer, HEADER_SIZE, packetSize - HEADER_SIZE), Encoding.UTF8))
            {
                ReadFields(reader);
            }
        }

        // Takes a received packet.
        public void CopyFrom(byte[] bytes)
        {
            packetSize = BitConverter.ToInt32(bytes, 4);
            _byteArrayBuffer = new byte[packetSize];
            Buffer.BlockCopy(bytes, 0, _byteArrayBuffer, 0, packetSize);
        }

        // Hands each whole packet read off the stream to onPacket, framed by the size in its header, until the stream ends.
        internal static async Task ReadPackets(NetworkStream stream, Action<byte[]> onPacket)
        {
            byte[] header = new byte[HEADER_SIZE];
            while (await stream.ReadAtLeastAsync(header, HEADER_SIZE, false) == HEADER_SIZE)
            {
                byte[] packet = new byte[BitConverter.ToInt32(header, 4)];
                Buffer.BlockCopy(header, 0, packet, 0, HEADER_SIZE);
                Memory<byte> fields = packet.AsMemory(HEADER_SIZE);
                if (await stream.ReadAtLeastAsync(fields, fields.Length, false) < fields.Length)
                {
                    return;
                }
                if (onPacket != null)
                {
                    onPacket(packet);
                }
            }
        }
    }

    public class PacketFactory
    {
        public static AbstractPacket Instance(AbstractPacket.Type type)
        {
            switch (type)
            {
                case AbstractPacket.Type.LOG:
                    return new LogPacket();
                case AbstractPacket.Type.SYSTEM_LOG:
                    return new SystemLogPacket();
                case AbstractPacket.Type.COMMAND:
                    return new CommandPacket();
                case AbstractPacket.Type.REGIST_COMMAND:
                    return new RegistCommandPacket();
                case AbstractPacket.Type.SYSTEM_INFO:
                    return new SystemInfoPacket();
            }
            return null;
        }
    }
}
