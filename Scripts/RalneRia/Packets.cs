/*
 * Concrete packet types and their payloads. Each WriteFields writes its fields in a fixed order,
 * and the matching ReadFields reads them back in that same order, so the two must change together.
 * Null strings are written as empty, so a round trip turns null into an empty string.
 * RegistCommandPacket reuses CommandPacket's single string field and differs only in its header
 * type.
 */
using System.IO;
using UnityEngine;

namespace RalneRia
{
    public class LogData
    {
        public LogType logType;
        public string logContent;
        public string logStackTrace;
        public string filePath;
        public int lineNumber;
    }

    public class LogPacket : AbstractPacket
    {
        public LogData data = new LogData();

        public LogPacket() : base(Type.LOG) { }

        protected override void WriteFields(BinaryWriter writer)
        {
            // The log type is written as its number, so both ends need the same LogType order.
            // Example: a Warning (2) with content "ok", an empty stack trace and path, and
            // lineNumber 5 gives 4 + 3 + 1 + 1 + 4 = 13 field bytes, or 21 with the header.
            writer.Write((int)data.logType);
            writer.Write(data.logContent ?? string.Empty);
            writer.Write(data.logStackTrace ?? string.Empty);
            writer.Write(data.filePath ?? string.Empty);
            writer.Write(data.lineNumber);
        }

        protected override void ReadFields(BinaryReader reader)
        {
            // Any int is accepted here, with no range check against LogType.
            data.logType = (LogType)reader.ReadInt32();
            data.logContent = reader.ReadString();
            data.logStackTrace = reader.ReadString();
            data.filePath = reader.ReadString();
            data.lineNumber = reader.ReadInt32();
        }
    }

    public class SystemLogPacket : AbstractPacket
    {
        public string stateDescription;

        public SystemLogPacket() : base(Type.SYSTEM_LOG) { }

        protected override void WriteFields(BinaryWriter writer)
        {
            writer.Write(stateDescription ?? string.Empty);
        }

        protected override void ReadFields(BinaryReader reader)
        {
            stateDescription = reader.ReadString();
        }
    }

    public class CommandPacket : AbstractPacket
    {
        public string command;

        public CommandPacket() : this(Type.COMMAND) { }

        /// <summary>
        /// Lets a subclass reuse these fields under its own header type.
        /// </summary>
        protected CommandPacket(Type type_) : base(type_) { }

        protected override void WriteFields(BinaryWriter writer)
        {
            writer.Write(command ?? string.Empty);
        }

        protected override void ReadFields(BinaryReader reader)
        {
            command = reader.ReadString();
        }
    }

    public class RegistCommandPacket : CommandPacket
    {
        public RegistCommandPacket() : base(Type.REGIST_COMMAND) { }
    }

    public class SystemInfoData
    {
        public string operatingSystem;
        public string deviceModel;
        public int systemMemorySize;
        public int processorCount;
        public string graphicsDeviceName;
        public int graphicsMemorySize;
        public int maxTextureSize;
    }

    public class SystemInfoPacket : AbstractPacket
    {
        /// <summary>
        /// Written first, ahead of the device values.
        /// </summary>
        public bool isRequest;
        public SystemInfoData data = new SystemInfoData();

        public SystemInfoPacket() : base(Type.SYSTEM_INFO) { }

        protected override void WriteFields(BinaryWriter writer)
        {
            writer.Write(isRequest);
            writer.Write(data.operatingSystem ?? string.Empty);
            writer.Write(data.deviceModel ?? string.Empty);
            writer.Write(data.systemMemorySize);
            writer.Write(data.processorCount);
            writer.Write(data.graphicsDeviceName ?? string.Empty);
            writer.Write(data.graphicsMemorySize);
            writer.Write(data.maxTextureSize);
        }

        protected override void ReadFields(BinaryReader reader)
        {
            isRequest = reader.ReadBoolean();
            data.operatingSystem = reader.ReadString();
            data.deviceModel = reader.ReadString();
            data.systemMemorySize = reader.ReadInt32();
            data.processorCount = reader.ReadInt32();
            data.graphicsDeviceName = reader.ReadString();
            data.graphicsMemorySize = reader.ReadInt32();
            data.maxTextureSize = reader.ReadInt32();
        }
    }
}
