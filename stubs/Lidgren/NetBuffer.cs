// Stand-in for Lidgren.Network's message buffers: NetOutgoingMessage writes real little-endian
// bytes and NetIncomingMessage reads them back (PeekByte reads without moving on).
using System;
using System.IO;
using System.Text;

namespace Lidgren.Network
{
	public class NetBuffer
	{
		protected MemoryStream m_stream = new MemoryStream();

		/// <summary>
		/// Data is a copy here, unlike Lidgren's own buffer, so writing into it leaves the message
		/// as it was.
		/// </summary>
		public byte[] Data { get { return m_stream.ToArray(); } }
		public int LengthBytes { get { return (int)m_stream.Length; } }
		public int PositionBytes { get { return (int)m_stream.Position; } }
	}

	public class NetOutgoingMessage : NetBuffer
	{
		BinaryWriter m_writer;

		public NetOutgoingMessage() { m_writer = new BinaryWriter(m_stream, Encoding.UTF8); }

		public void Write(byte p_value) { m_writer.Write(p_value); }
		/// <summary>
		/// A bool takes a whole byte here, while Lidgren writes one bit.
		/// </summary>
		public void Write(bool p_value) { m_writer.Write(p_value); }
		public void Write(short p_value) { m_writer.Write(p_value); }
		public void Write(int p_value) { m_writer.Write(p_value); }
		public void Write(uint p_value) { m_writer.Write(p_value); }
		public void Write(long p_value) { m_writer.Write(p_value); }
		public void Write(float p_value) { m_writer.Write(p_value); }
		public void Write(string p_value) { m_writer.Write(p_value ?? string.Empty); }
	}

	public class NetIncomingMessage : NetBuffer
	{
		BinaryReader m_reader;

		public NetIncomingMessage(byte[] p_data)
		{
			m_stream = new MemoryStream(p_data);
			m_reader = new BinaryReader(m_stream, Encoding.UTF8);
		}

		public byte PeekByte()
		{
			byte _b = m_reader.ReadByte();
			m_stream.Position -= 1;
			return _b;
		}

		public byte ReadByte() { return m_reader.ReadByte(); }
		public bool ReadBoolean() { return m_reader.ReadBoolean(); }
		public short ReadInt16() { return m_reader.ReadInt16(); }
		public int ReadInt32() { return m_reader.ReadInt32(); }
		public uint ReadUInt32() { return m_reader.ReadUInt32(); }
		public long ReadInt64() { return m_reader.ReadInt64(); }
		public float ReadFloat() { return m_reader.ReadSingle(); }
		public string ReadString() { return m_reader.ReadString(); }
	}
}
