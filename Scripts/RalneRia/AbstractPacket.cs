/*
 * Serialises console packets behind an 8-byte header and makes empty packets by type. A sender
 * sets a subclass's fields and calls Write. A receiver makes a packet with PacketFactory from the
 * header's type, then calls CopyFrom with the received bytes and Read to fill the fields.
 * BinaryWriter writes strings as UTF-8 with a length prefix.
 */
using System;
using System.IO;
using System.Text;

namespace RalneRia
{
    // A packet is [int32 type][int32 packetSize][fields] in _byteArrayBuffer.
    public abstract class AbstractPacket
    {
        /// <summary>
        /// These values go into the header, so both ends need the same order.
        /// </summary>
        public enum Type
        {
            LOG,
            SYSTEM_LOG,
            COMMAND,
            REGIST_COMMAND,
            SYSTEM_INFO,
        }

        public const int HEADER_SIZE = 8;
        // The largest packet a console takes off the network.
        public const int MAX_PACKET_SIZE = 16 * 1024 * 1024;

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
                // Reserves the size slot with 0 until the fields are written.
                writer.Write(0);
                WriteFields(writer);
                // The size counts the header too: a SystemLogPacket holding "hi" gives 8 + 1
                // length byte + 2 = 11.
                packetSize = (int)stream.Length;
                stream.Position = 4;
                writer.Write(packetSize);
                _byteArrayBuffer = stream.ToArray();
            }
        }

        public void Read()
        {
            // Needs _byteArrayBuffer and packetSize from Write or CopyFrom, and reads only the
            // bytes after the header.
            using (BinaryReader reader = new BinaryReader(new MemoryStream(_byteArrayBuffer, HEADER_SIZE, packetSize - HEADER_SIZE), Encoding.UTF8))
            {
                ReadFields(reader);
            }
        }

        // Takes a received packet.
        public void CopyFrom(byte[] bytes)
        {
            // bytes must hold at least the size its header gives. The header is copied along with
            // the fields.
            packetSize = BitConverter.ToInt32(bytes, 4);
            _byteArrayBuffer = new byte[packetSize];
            Buffer.BlockCopy(bytes, 0, _byteArrayBuffer, 0, packetSize);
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
            // An unknown type value yields null, so callers must check the result.
            return null;
        }
    }
}
