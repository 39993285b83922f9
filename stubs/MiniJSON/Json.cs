// Stand-in for MiniJSON's Json: Serialize writes dictionaries, lists, strings, numbers, bools and
// null as JSON; Deserialize reads JSON into Dictionary<string, object>, List<object>, string,
// long (a number without fraction or exponent), double, bool and null, and gives null for text
// that is not JSON. Deserialize_custom reads the same way a server's reply as WWW.text gives it,
// which may start with the UTF-8 byte-order mark.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace MiniJSON
{
	public static class Json
	{
		public static object Deserialize(string p_json)
		{
			if (p_json == null) return null;
			int _pos = 0;
			try
			{
				object _value = read_value(p_json, ref _pos);
				skip_space(p_json, ref _pos);
				// Text left after the first value makes the result null here, while MiniJSON
				// returns that first value and ignores the rest.
				return _pos == p_json.Length ? _value : null;
			}
			catch (FormatException)
			{
				return null;
			}
		}

		public static object Deserialize_custom(string p_json)
		{
			if (p_json != null && p_json.Length > 0 && p_json[0] == '\uFEFF') p_json = p_json.Substring(1);
			return Deserialize(p_json);
		}

		public static string Serialize(object p_obj)
		{
			StringBuilder _sb = new StringBuilder();
			write_value(p_obj, _sb);
			return _sb.ToString();
		}

		static void skip_space(string p_s, ref int p_pos)
		{
			while (p_pos < p_s.Length && char.IsWhiteSpace(p_s[p_pos])) ++p_pos;
		}

		static object read_value(string p_s, ref int p_pos)
		{
			skip_space(p_s, ref p_pos);
			if (p_pos >= p_s.Length) throw new FormatException("end of text");
			char _c = p_s[p_pos];
			if (_c == '{') return read_object(p_s, ref p_pos);
			if (_c == '[') return read_array(p_s, ref p_pos);
			if (_c == '"') return read_string(p_s, ref p_pos);
			if (_c == '-' || char.IsDigit(_c)) return read_number(p_s, ref p_pos);
			if (read_word(p_s, ref p_pos, "true")) return true;
			if (read_word(p_s, ref p_pos, "false")) return false;
			if (read_word(p_s, ref p_pos, "null")) return null;
			throw new FormatException("unexpected '" + _c + "'");
		}

		static bool read_word(string p_s, ref int p_pos, string p_word)
		{
			if (string.CompareOrdinal(p_s, p_pos, p_word, 0, p_word.Length) != 0) return false;
			p_pos += p_word.Length;
			return true;
		}

		static void expect(string p_s, ref int p_pos, char p_c)
		{
			skip_space(p_s, ref p_pos);
			if (p_pos >= p_s.Length || p_s[p_pos] != p_c) throw new FormatException("'" + p_c + "' expected");
			++p_pos;
		}

		// Is the next non-space character p_c? Then it is consumed.
		static bool next_is(string p_s, ref int p_pos, char p_c)
		{
			skip_space(p_s, ref p_pos);
			if (p_pos >= p_s.Length || p_s[p_pos] != p_c) return false;
			++p_pos;
			return true;
		}

		static Dictionary<string, object> read_object(string p_s, ref int p_pos)
		{
			Dictionary<string, object> _dic = new Dictionary<string, object>();
			expect(p_s, ref p_pos, '{');
			if (next_is(p_s, ref p_pos, '}')) return _dic;
			do
			{
				skip_space(p_s, ref p_pos);
				if (p_pos >= p_s.Length || p_s[p_pos] != '"') throw new FormatException("key expected");
				string _key = read_string(p_s, ref p_pos);
				expect(p_s, ref p_pos, ':');
				_dic[_key] = read_value(p_s, ref p_pos);
			} while (next_is(p_s, ref p_pos, ','));
			expect(p_s, ref p_pos, '}');
			return _dic;
		}

		static List<object> read_array(string p_s, ref int p_pos)
		{
			List<object> _lst = new List<object>();
			expect(p_s, ref p_pos, '[');
			if (next_is(p_s, ref p_pos, ']')) return _lst;
			do
			{
				_lst.Add(read_value(p_s, ref p_pos));
			} while (next_is(p_s, ref p_pos, ','));
			expect(p_s, ref p_pos, ']');
			return _lst;
		}

		static string read_string(string p_s, ref int p_pos)
		{
			StringBuilder _sb = new StringBuilder();
			++p_pos;
			while (true)
			{
				if (p_pos >= p_s.Length) throw new FormatException("unterminated string");
				char _c = p_s[p_pos++];
				if (_c == '"') return _sb.ToString();
				if (_c != '\\')
				{
					_sb.Append(_c);
					continue;
				}
				if (p_pos >= p_s.Length) throw new FormatException("unterminated string");
				char _e = p_s[p_pos++];
				switch (_e)
				{
					case 'b': _sb.Append('\b'); break;
					case 'f': _sb.Append('\f'); break;
					case 'n': _sb.Append('\n'); break;
					case 'r': _sb.Append('\r'); break;
					case 't': _sb.Append('\t'); break;
					case 'u':
						int _code;
						if (p_pos + 4 > p_s.Length || !int.TryParse(p_s.Substring(p_pos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out _code))
							throw new FormatException("bad \\u escape");
						_sb.Append((char)_code);
						p_pos += 4;
						break;
					default: _sb.Append(_e); break; // \" \\ \/
				}
			}
		}

		static object read_number(string p_s, ref int p_pos)
		{
			int _start = p_pos;
			bool _integer = true;
			while (p_pos < p_s.Length && "+-0123456789.eE".IndexOf(p_s[p_pos]) >= 0)
			{
				if (p_s[p_pos] == '.' || p_s[p_pos] == 'e' || p_s[p_pos] == 'E') _integer = false;
				++p_pos;
			}
			string _text = p_s.Substring(_start, p_pos - _start);
			long _l;
			// A number with an exponent but no point, such as 1e5, becomes the double 100000 here;
			// MiniJSON looks only for a point, tries such a number as a long and gets 0.
			if (_integer && long.TryParse(_text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out _l)) return _l;
			double _d;
			if (double.TryParse(_text, NumberStyles.Float, CultureInfo.InvariantCulture, out _d)) return _d;
			throw new FormatException("bad number " + _text);
		}

		static void write_value(object p_obj, StringBuilder p_sb)
		{
			if (p_obj == null) p_sb.Append("null");
			else if (p_obj is string || p_obj is char) write_string(p_obj.ToString(), p_sb);
			else if (p_obj is bool) p_sb.Append((bool)p_obj ? "true" : "false");
			else if (p_obj is IDictionary)
			{
				IDictionary _dic = (IDictionary)p_obj;
				p_sb.Append('{');
				bool _first = true;
				foreach (DictionaryEntry _e in _dic)
				{
					if (!_first) p_sb.Append(',');
					_first = false;
					write_string(_e.Key.ToString(), p_sb);
					p_sb.Append(':');
					write_value(_e.Value, p_sb);
				}
				p_sb.Append('}');
			}
			else if (p_obj is IList)
			{
				p_sb.Append('[');
				bool _first = true;
				foreach (object _o in (IList)p_obj)
				{
					if (!_first) p_sb.Append(',');
					_first = false;
					write_value(_o, p_sb);
				}
				p_sb.Append(']');
			}
			else if (p_obj is float) p_sb.Append(((float)p_obj).ToString("R", CultureInfo.InvariantCulture));
			else if (p_obj is double) p_sb.Append(((double)p_obj).ToString("R", CultureInfo.InvariantCulture));
			else if (p_obj is sbyte || p_obj is byte || p_obj is short || p_obj is ushort || p_obj is int || p_obj is uint
				|| p_obj is long || p_obj is ulong || p_obj is decimal)
				p_sb.Append(Convert.ToString(p_obj, CultureInfo.InvariantCulture));
			else write_string(p_obj.ToString(), p_sb);
		}

		static void write_string(string p_s, StringBuilder p_sb)
		{
			p_sb.Append('"');
			foreach (char _c in p_s)
			{
				switch (_c)
				{
					case '"': p_sb.Append("\\\""); break;
					case '\\': p_sb.Append("\\\\"); break;
					case '\b': p_sb.Append("\\b"); break;
					case '\f': p_sb.Append("\\f"); break;
					case '\n': p_sb.Append("\\n"); break;
					case '\r': p_sb.Append("\\r"); break;
					case '\t': p_sb.Append("\\t"); break;
					default:
						if (_c < ' ') p_sb.Append("\\u").Append(((int)_c).ToString("x4"));
						else p_sb.Append(_c);
						break;
				}
			}
			p_sb.Append('"');
		}
	}
}
