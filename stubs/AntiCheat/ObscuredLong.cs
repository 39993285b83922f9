// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredLong: a long kept XOR-masked in memory with a
// key of its own, converting to and from long (so comparisons work on the long).
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredLong
	{
		long m_key;
		long m_hidden;

		ObscuredLong(long p_value)
		{
			m_key = ((long)Guid.NewGuid().GetHashCode() << 32) ^ (uint)Guid.NewGuid().GetHashCode();
			m_hidden = p_value ^ m_key;
		}

		long value { get { return m_hidden ^ m_key; } }

		public static implicit operator ObscuredLong(long p_value) { return new ObscuredLong(p_value); }
		public static implicit operator long(ObscuredLong p_value) { return p_value.value; }

		public override bool Equals(object p_other) { return p_other is ObscuredLong && value == ((ObscuredLong)p_other).value; }
		public override int GetHashCode() { return value.GetHashCode(); }
		public override string ToString() { return value.ToString(); }
	}
}
