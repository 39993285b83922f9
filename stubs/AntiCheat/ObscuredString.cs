// Stand-in for CodeStage Anti-Cheat Toolkit's ObscuredString: a string kept XOR-masked in memory
// with a key of its own, converting to and from string (null stays null). Equality compares the
// text, against another ObscuredString or a plain string on either side.
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	[Serializable]
	public sealed class ObscuredString
	{
		readonly int m_key;
		readonly char[] m_hidden;

		ObscuredString(string p_value)
		{
			m_key = Guid.NewGuid().GetHashCode();
			m_hidden = new char[p_value.Length];
			for (int _i = 0; _i < p_value.Length; ++_i) m_hidden[_i] = (char)(p_value[_i] ^ mask(_i));
		}

		char mask(int p_index) { return (char)((m_key >> (p_index % 3 * 8)) + p_index); }

		string value
		{
			get
			{
				char[] _chars = new char[m_hidden.Length];
				for (int _i = 0; _i < m_hidden.Length; ++_i) _chars[_i] = (char)(m_hidden[_i] ^ mask(_i));
				return new string(_chars);
			}
		}

		public static implicit operator ObscuredString(string p_value) { return p_value == null ? null : new ObscuredString(p_value); }
		public static implicit operator string(ObscuredString p_value) { return ReferenceEquals(p_value, null) ? null : p_value.value; }

		public static bool operator ==(ObscuredString a, ObscuredString b) { return (string)a == (string)b; }
		public static bool operator !=(ObscuredString a, ObscuredString b) { return (string)a != (string)b; }
		public static bool operator ==(ObscuredString a, string b) { return (string)a == b; }
		public static bool operator !=(ObscuredString a, string b) { return (string)a != b; }
		public static bool operator ==(string a, ObscuredString b) { return a == (string)b; }
		public static bool operator !=(string a, ObscuredString b) { return a != (string)b; }

		public override bool Equals(object p_other)
		{
			if (p_other is ObscuredString) return value == ((ObscuredString)p_other).value;
			return p_other is string && value == (string)p_other;
		}

		public override int GetHashCode() { return value.GetHashCode(); }
		public override string ToString() { return value; }
	}
}
