// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredInt: an int kept XOR-masked in memory with a
// key of its own, converting to and from int (so comparisons and arithmetic work on the int).
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredInt
	{
		int m_key;
		int m_hidden;

		ObscuredInt(int p_value)
		{
			m_key = Guid.NewGuid().GetHashCode();
			m_hidden = p_value ^ m_key;
		}

		int value { get { return m_hidden ^ m_key; } }

		public static implicit operator ObscuredInt(int p_value) { return new ObscuredInt(p_value); }
		public static implicit operator int(ObscuredInt p_value) { return p_value.value; }

		public override bool Equals(object p_other) { return p_other is ObscuredInt && value == ((ObscuredInt)p_other).value; }
		public override int GetHashCode() { return value.GetHashCode(); }
		public override string ToString() { return value.ToString(); }
	}
}
