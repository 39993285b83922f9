// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredUInt: a uint kept XOR-masked in memory with a
// key of its own, converting to and from uint (so comparisons work on the uint).
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredUInt
	{
		uint m_key;
		uint m_hidden;

		ObscuredUInt(uint p_value)
		{
			m_key = (uint)Guid.NewGuid().GetHashCode();
			m_hidden = p_value ^ m_key;
		}

		uint value { get { return m_hidden ^ m_key; } }

		public static implicit operator ObscuredUInt(uint p_value) { return new ObscuredUInt(p_value); }
		public static implicit operator uint(ObscuredUInt p_value) { return p_value.value; }

		public override bool Equals(object p_other) { return p_other is ObscuredUInt && value == ((ObscuredUInt)p_other).value; }
		public override int GetHashCode() { return value.GetHashCode(); }
		public override string ToString() { return value.ToString(); }
	}
}
