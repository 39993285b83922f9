// Game server stand-in: a small JSON writer and reader for its answers and the requests' bodies.
// Objects are Dictionary<string, object>, arrays List<object>, numbers long (or double), strings,
// bools and null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// Turns values into JSON text and back: write walks a value recursively (null, string, bool, any
/// IDictionary with keys taken by ToString, any IList, float or double in round-trip form, anything
/// else by invariant Convert.ToString), escaping quotes, backslashes and control characters, while
/// read walks the text by descent with one shared position, reading a run of digits, signs, dots
/// and exponent letters as a long when it fits and otherwise as a double.
/// </summary>
public static class json
{
	public static string write(object p_value)
	{
		StringBuilder sb = new StringBuilder();
		write_value(sb, p_value);
		return sb.ToString();
	}

	static void write_value(StringBuilder p_sb, object p_value)
	{
		if (null == p_value)
		{
			p_sb.Append("null");
		}
		else if (p_value is string)
		{
			write_string(p_sb, (string)p_value);
		}
		else if (p_value is bool)
		{
			p_sb.Append((bool)p_value ? "true" : "false");
		}
		else if (p_value is IDictionary)
		{
			IDictionary dic = (IDictionary)p_value;
			p_sb.Append('{');
			bool first = true;
			foreach (DictionaryEntry entry in dic)
			{
				if (!first)
				{
					p_sb.Append(',');
				}
				first = false;
				write_string(p_sb, entry.Key.ToString());
				p_sb.Append(':');
				write_value(p_sb, entry.Value);
			}
			p_sb.Append('}');
		}
		else if (p_value is IList)
		{
			p_sb.Append('[');
			IList lst = (IList)p_value;
			for (int i = 0; i < lst.Count; ++i)
			{
				if (0 < i)
				{
					p_sb.Append(',');
				}
				write_value(p_sb, lst[i]);
			}
			p_sb.Append(']');
		}
		else if (p_value is float || p_value is double)
		{
			p_sb.Append(Convert.ToDouble(p_value).ToString("R", CultureInfo.InvariantCulture));
		}
		else
		{
			// int, uint, long and the other integer types
			p_sb.Append(Convert.ToString(p_value, CultureInfo.InvariantCulture));
		}
	}

	static void write_string(StringBuilder p_sb, string p_str)
	{
		p_sb.Append('"');
		foreach (char c in p_str)
		{
			switch (c)
			{
				case '"': p_sb.Append("\\\""); break;
				case '\\': p_sb.Append("\\\\"); break;
				case '\n': p_sb.Append("\\n"); break;
				case '\r': p_sb.Append("\\r"); break;
				case '\t': p_sb.Append("\\t"); break;
				default:
					if (c < ' ')
					{
						p_sb.Append("\\u").Append(((int)c).ToString("x4"));
					}
					else
					{
						p_sb.Append(c);
					}
					break;
			}
		}
		p_sb.Append('"');
	}

	/// <summary>
	/// Reads one JSON value; throws FormatException on malformed text.
	/// </summary>
	public static object read(string p_text)
	{
		int pos = 0;
		object value = read_value(p_text, ref pos);
		skip_space(p_text, ref pos);
		if (pos != p_text.Length)
		{
			throw new FormatException("json: text after the value at " + pos);
		}
		return value;
	}

	static void skip_space(string p_text, ref int p_pos)
	{
		while (p_pos < p_text.Length && char.IsWhiteSpace(p_text[p_pos]))
		{
			p_pos++;
		}
	}

	static object read_value(string p_text, ref int p_pos)
	{
		skip_space(p_text, ref p_pos);
		if (p_pos >= p_text.Length)
		{
			throw new FormatException("json: value expected at " + p_pos);
		}
		char c = p_text[p_pos];
		if ('{' == c)
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			p_pos++;
			skip_space(p_text, ref p_pos);
			if (p_pos < p_text.Length && '}' == p_text[p_pos])
			{
				p_pos++;
				return dic;
			}
			while (true)
			{
				skip_space(p_text, ref p_pos);
				string key = read_string(p_text, ref p_pos);
				skip_space(p_text, ref p_pos);
				expect(p_text, ref p_pos, ':');
				dic[key] = read_value(p_text, ref p_pos);
				skip_space(p_text, ref p_pos);
				if (p_pos < p_text.Length && ',' == p_text[p_pos])
				{
					p_pos++;
					continue;
				}
				expect(p_text, ref p_pos, '}');
				return dic;
			}
		}
		if ('[' == c)
		{
			List<object> lst = new List<object>();
			p_pos++;
			skip_space(p_text, ref p_pos);
			if (p_pos < p_text.Length && ']' == p_text[p_pos])
			{
				p_pos++;
				return lst;
			}
			while (true)
			{
				lst.Add(read_value(p_text, ref p_pos));
				skip_space(p_text, ref p_pos);
				if (p_pos < p_text.Length && ',' == p_text[p_pos])
				{
					p_pos++;
					continue;
				}
				expect(p_text, ref p_pos, ']');
				return lst;
			}
		}
		if ('"' == c)
		{
			return read_string(p_text, ref p_pos);
		}
		if (0 == string.CompareOrdinal(p_text, p_pos, "true", 0, 4))
		{
			p_pos += 4;
			return true;
		}
		if (0 == string.CompareOrdinal(p_text, p_pos, "false", 0, 5))
		{
			p_pos += 5;
			return false;
		}
		if (0 == string.CompareOrdinal(p_text, p_pos, "null", 0, 4))
		{
			p_pos += 4;
			return null;
		}
		int start = p_pos;
		while (p_pos < p_text.Length && 0 <= "+-0123456789.eE".IndexOf(p_text[p_pos]))
		{
			p_pos++;
		}
		string num = p_text.Substring(start, p_pos - start);
		long l;
		if (long.TryParse(num, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
		{
			return l;
		}
		double d;
		if (double.TryParse(num, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
		{
			return d;
		}
		throw new FormatException("json: bad value at " + start);
	}

	static void expect(string p_text, ref int p_pos, char p_c)
	{
		if (p_pos >= p_text.Length || p_text[p_pos] != p_c)
		{
			throw new FormatException("json: '" + p_c + "' expected at " + p_pos);
		}
		p_pos++;
	}

	static string read_string(string p_text, ref int p_pos)
	{
		expect(p_text, ref p_pos, '"');
		StringBuilder sb = new StringBuilder();
		while (p_pos < p_text.Length && '"' != p_text[p_pos])
		{
			char c = p_text[p_pos++];
			if ('\\' != c)
			{
				sb.Append(c);
				continue;
			}
			if (p_pos >= p_text.Length)
			{
				break;
			}
			char e = p_text[p_pos++];
			switch (e)
			{
				case 'n': sb.Append('\n'); break;
				case 'r': sb.Append('\r'); break;
				case 't': sb.Append('\t'); break;
				case 'b': sb.Append('\b'); break;
				case 'f': sb.Append('\f'); break;
				case 'u':
					sb.Append((char)int.Parse(p_text.Substring(p_pos, 4), NumberStyles.HexNumber));
					p_pos += 4;
					break;
				default: sb.Append(e); break;
			}
		}
		expect(p_text, ref p_pos, '"');
		return sb.ToString();
	}
}
