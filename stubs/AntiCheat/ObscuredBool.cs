// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredBool: a bool kept XOR-masked in memory with a
// key of its own, converting to and from bool (so `== false` and `(bool)` work on the bool).
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public struct ObscuredBool
	{
		int m_key;
		int m_hidden;

		ObscuredBool(bool p_value)
		{
			m_key = Guid.NewGuid().GetHashCode();
			m_hidden = (p_value ? 1 : 0) ^ m_key;
		}

		bool value { get { return (m_hidden ^ m_key) != 0; } }

		public static implicit operator ObscuredBool(bool p_value) { return new ObscuredBool(p_value); }
		public static implicit operator bool(ObscuredBool p_value) { return p_value.value; }

		public override bool Equals(object p_other) { return p_other is ObscuredBool && value == ((ObscuredBool)p_other).value; }
		public override int GetHashCode() { return value.GetHashCode(); }
		public override string ToString() { return value.ToString(); }
	}
}
