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
			object _value = get(p_key, p_dic);
			return null == _value ? 0 : Convert.ToUInt32(_value);
		}

		public static long parse_int64(string p_key, Dictionary<string, object> p_dic)
		{
			object _value = get(p_key, p_dic);
			return null == _value ? 0 : Convert.ToInt64(_value);
		}

		public static Dictionary<string, object> parse_dic(string p_key, Dictionary<string, object> p_dic)
		{
			return get(p_key, p_dic) as Dictionary<string, object>;
		}

		public static List<object> parse_list(string p_key, Dictionary<string, object> p_dic)
		{
			return get(p_key, p_dic) as List<object>;
		}
	}
}
