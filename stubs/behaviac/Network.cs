// Stands in for behaviac's debugger connection and data reading: packets (command byte, 4-byte little-endian sequence
// number, payload), packet queues, TCP sockets through System.Net.Sockets, and a reader of BSON documents.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace behaviac
{
    public struct Atomic32
    {
        internal int m_value;
        internal Atomic32(int v) { m_value = v; }
    }

    public class Packet
    {
        const int HeaderSize = 5;
        byte[] m_buffer = new byte[HeaderSize];

        public Atomic32 seq;

        public Packet() { }
        public Packet(byte commandId, ulong seqId) { Init(commandId, seqId); }

        public void Init(byte commandId, ulong seqId)
        {
            m_buffer = new byte[HeaderSize];
            m_buffer[0] = commandId;
            seq = new Atomic32((int)seqId);
        }

        public int CalcPacketSize() { return m_buffer.Length; }

        public void SetData(string data)
        {
            byte[] d = Encoding.UTF8.GetBytes(data);
            byte[] b = new byte[HeaderSize + d.Length];
            Array.Copy(m_buffer, b, HeaderSize);
            d.CopyTo(b, HeaderSize);
            m_buffer = b;
        }

        /// <summary>The whole packet: header, then payload.</summary>
        public byte[] GetData() { return m_buffer; }

        /// <summary>Writes the current sequence number into the header; returns the bytes to send.</summary>
        public int PrepareToSend()
        {
            BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(m_buffer, 1, 4), seq.m_value);
            return m_buffer.Length;
        }
    }

    public class PacketCollection
    {
        Packet[] m_packets = new Packet[0];
        int m_count;

        public void Init(int capacity)
        {
            m_packets = new Packet[capacity];
            m_count = 0;
        }

        public void Close()
        {
            m_packets = new Packet[0];
            m_count = 0;
        }

        public Packet[] GetPackets(ref int count)
        {
            count = m_count;
            return m_packets;
        }

        public int GetMemoryOverhead() { return m_packets.Length * IntPtr.Size; }

        /// <summary>False when the collection is full.</summary>
        public bool Add(Packet packet)
        {
            if (m_count >= m_packets.Length) return false;
            m_packets[m_count++] = packet;
            return true;
        }

        public void Reset()
        {
            Array.Clear(m_packets, 0, m_count);
            m_count = 0;
        }

        public void Sort() { Array.Sort(m_packets, 0, m_count, Comparer<Packet>.Create((a, b) => a.seq.m_value.CompareTo(b.seq.m_value))); }
    }

    public abstract class ConnectorInterface { }

    public class SocketConnection
    {
        public class Seq { }
    }

    public static class SocketUtils { }

    /// <summary>Packets waiting to be sent over a connector.</summary>
    public class PacketBuffer
    {
        readonly List<Packet> m_packets = new List<Packet>();

        public bool m_free;

        public PacketBuffer(ConnectorInterface c) { }

        public void AddPacket(Packet packet) { m_packets.Add(packet); }

        /// <summary>Moves waiting packets into the collection while it has room; true when none is left waiting.</summary>
        public bool CollectPackets(PacketCollection coll)
        {
            int n = 0;
            while (n < m_packets.Count && coll.Add(m_packets[n])) n++;
            m_packets.RemoveRange(0, n);
            return m_packets.Count == 0;
        }

        public void Clear() { m_packets.Clear(); }
    }

    public static class SocketBase
    {
        static int ms_packetsSent, ms_packetsReceived;

        public static bool InitSockets()
        {
            ms_packetsSent = ms_packetsReceived = 0;
            return true;
        }

        public static void ShutdownSockets() { }

        public static Socket Create(bool blocking)
        {
            return new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { Blocking = blocking };
        }

        public static void Close(ref Socket h)
        {
            if (h != null) h.Close();
            h = null;
        }

        public static bool Listen(Socket h, ushort port, int maxConnections)
        {
            try
            {
                h.Bind(new IPEndPoint(IPAddress.Any, port));
                h.Listen(maxConnections);
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>True when a connection is waiting to be accepted or data to be read.</summary>
        public static bool TestConnection(Socket h) { return h.Poll(0, SelectMode.SelectRead); }

        public static Socket Accept(Socket listeningSocket, int bufferSize)
        {
            Socket s = listeningSocket.Accept();
            s.ReceiveBufferSize = bufferSize;
            s.SendBufferSize = bufferSize;
            return s;
        }

        public static bool Write(Socket h, byte[] buffer, ref int outBytesWritten)
        {
            outBytesWritten = h.Send(buffer);
            ms_packetsSent++;
            return outBytesWritten == buffer.Length;
        }

        /// <summary>Reads what has arrived, up to bytesMax; a connection closed by the peer is closed here too.</summary>
        public static int Read(ref Socket h, byte[] buffer, int bytesMax)
        {
            int n = h.Receive(buffer, 0, Math.Min(bytesMax, buffer.Length), SocketFlags.None);
            if (n == 0) Close(ref h);
            else ms_packetsReceived++;
            return n;
        }

        public static int GetPacketsSent() { return ms_packetsSent; }
        public static int GetPacketsReceived() { return ms_packetsReceived; }
    }

    /// <summary>Reads BSON from a byte array: documents (int32 size ... 0), element type bytes and little-endian values.</summary>
    public class BsonDeserizer
    {
        public enum BsonTypes
        {
            BT_None, BT_Double, BT_String, BT_Object, BT_Array, BT_Binary, BT_Undefined, BT_ObjectId, BT_Boolean,
            BT_DateTime, BT_Null, BT_Regex, BT_Reference, BT_Code, BT_Symbol, BT_ScopedCode, BT_Int32, BT_Timestamp,
            BT_Int64, BT_Float, BT_Element, BT_Set, BT_BehaviorElement, BT_PropertiesElement, BT_ParsElement,
            BT_ParElement, BT_NodeElement, BT_AttachmentsElement, BT_AttachmentElement, BT_AgentsElement,
            BT_AgentElement, BT_PropertyElement, BT_MethodsElement, BT_MethodElement, BT_Custom, BT_ParameterElement
        }

        byte[] m_data;
        int m_pos;

        public bool Init(byte[] pData)
        {
            m_data = pData;
            m_pos = 0;
            return pData != null && pData.Length > 0;
        }

        /// <summary>Reads a document's size; true when the whole document is in the data.</summary>
        public bool OpenDocument()
        {
            int start = m_pos;
            int size = ReadInt32();
            return size >= 5 && start + size <= m_data.Length;
        }

        public void CloseDocument(bool bEatEod)
        {
            if (bEatEod) m_pos++;
        }

        public BsonTypes ReadType() { return (BsonTypes)m_data[m_pos++]; }

        public int ReadInt32()
        {
            int v = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>(m_data, m_pos, 4));
            m_pos += 4;
            return v;
        }

        public ushort ReadUInt16()
        {
            ushort v = BinaryPrimitives.ReadUInt16LittleEndian(new ReadOnlySpan<byte>(m_data, m_pos, 2));
            m_pos += 2;
            return v;
        }

        public float ReadFloat()
        {
            float v = BinaryPrimitives.ReadSingleLittleEndian(new ReadOnlySpan<byte>(m_data, m_pos, 4));
            m_pos += 4;
            return v;
        }

        public bool ReadBool() { return m_data[m_pos++] != 0; }

        /// <summary>A BSON string: int32 length including the closing zero, then the UTF-8 bytes and the zero.</summary>
        public string ReadString()
        {
            int len = ReadInt32();
            string s = Encoding.UTF8.GetString(m_data, m_pos, len - 1);
            m_pos += len;
            return s;
        }

        /// <summary>True at the zero byte that ends a document.</summary>
        public bool eod() { return m_data[m_pos] == 0; }
    }
}
