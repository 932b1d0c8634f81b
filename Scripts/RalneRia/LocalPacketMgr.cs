/*
 * Holds two process-wide packet lists, one per direction, and its Add and Clear methods lock each
 * list on itself. The lists are public, so any code reading them directly must lock the same list
 * to stay in step with writers on other threads.
 */
using System.Collections.Generic;

namespace RalneRia
{
    // Carries packets between an application console and an editor console in one process.
    public class LocalPacketMgr
    {
        /// <summary>
        /// Created once at type initialisation and shared by the whole process.
        /// </summary>
        public static readonly LocalPacketMgr Instance = new LocalPacketMgr();

        public List<byte[]> applicationByteArrayList = new List<byte[]>();
        public List<byte[]> editorByteArrayList = new List<byte[]>();

        public void AddApplicationPacket(byte[] packet)
        {
            lock (applicationByteArrayList)
            {
                applicationByteArrayList.Add(packet);
            }
        }

        public void AddEditorPacket(byte[] packet)
        {
            lock (editorByteArrayList)
            {
                editorByteArrayList.Add(packet);
            }
        }

        public void ClearApplicationPacket()
        {
            lock (applicationByteArrayList)
            {
                applicationByteArrayList.Clear();
            }
        }

        public void ClearEditorPacket()
        {
            lock (editorByteArrayList)
            {
                editorByteArrayList.Clear();
            }
        }
    }
}
