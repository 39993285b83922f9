using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// Reads one value of a reply's JSON object by key; a missing or null value gives the type's
	/// empty value.
	/// </summary>
	public static class json_dic_parse
	{
		static object get(string p_key, Dictionary<string, object> p_dic)
		{
			object _value = null;
			if (null == p_dic || !p_dic.TryGetValue(p_key, out _value))
			{
				return null;
			}
			return _value;
		}

		public static string parse_str(string p_key, Dictionary<string, object> p_dic)
		{
			object _value = get(p_key, p_dic);
			return null == _value ? string.Empty : _value.ToString();
		}

		public static int parse_int(string p_key, Dictionary<string, object> p_dic)
		{
			object _value = get(p_key, p_dic);
			return null == _value ? 0 : Convert.ToInt32(_value);
		}

		public static uint parse_uint(string p_key, Dictionary<string, object> p_dic)
		{
			return parse_uint(p_key, p_dic, 0);
		}

		public static uint parse_uint(string p_key, Dictionary<string, object> p_dic, uint p_default)
		{
			object _value = get(p_key, p_dic);
			return null == _value ? p_default : Convert.ToUInt32(_value);
		}

		public static long parse_int64(string p_key, Dictionary<string, object> p_dic)
		{
			return parse_int64(p_key, p_dic, 0);
		}

		public static long parse_int64(string p_key, Dictionary<string, object> p_dic, long p_default)
		{
			object _value = get(p_key, p_dic);
			return null == _value ? p_default : Convert.ToInt64(_value);
		}

		public static bool parse_bool(string p_key, Dictionary<string, object> p_dic)
		{
			object _value = get(p_key, p_dic);
			return null != _value && Convert.ToBoolean(_value);
		}

		/// <summary>
		/// A time sent as unix seconds.
		/// </summary>
		public static DateTime parse_date(string p_key, Dictionary<string, object> p_dic)
		{
			return util.unix_sec_to_date((uint)parse_int64(p_key, p_dic));
		}

		public static Dictionary<string, object> parse_dic(string p_key, Dictionary<string, object> p_dic)
		{
			return get(p_key, p_dic) as Dictionary<string, object>;
		}

		public static List<object> parse_list(string p_key, Dictionary<string, object> p_dic)
		{
			return get(p_key, p_dic) as List<object>;
		}

		/// <summary>
		/// A list of records, each read from its own JSON object; a missing list is empty.
		/// </summary>
		public static List<T> parse_list<T>(string p_key, Dictionary<string, object> p_dic) where T : IPacket, new()
		{
			List<T> _result = new List<T>();
			List<object> _list = parse_list(p_key, p_dic);
			if (null != _list)
			{
				foreach (object _o in _list)
				{
					T _t = new T();
					_t.read(_o as Dictionary<string, object>);
					_result.Add(_t);
				}
			}
			return _result;
		}

		/// <summary>
		/// An enum sent by its member's name; a missing or unknown name gives p_default.
		/// </summary>
		public static T parse_enum<T>(string p_key, Dictionary<string, object> p_dic, T p_default) where T : struct
		{
			T _result;
			return Enum.TryParse(parse_str(p_key, p_dic), out _result) ? _result : p_default;
		}
	}
}
