using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Message texts, found by number or by key name (index, keyname, text a row; \n in a text is a
/// line break).
/// </summary>
public class table_string : MonoBehaviour
{
	public Dictionary<int, string_info> _dic_info = new Dictionary<int, string_info>();
	public Dictionary<string, string_info> _dic_keyname = new Dictionary<string, string_info>();

	private static table_string m_singleton = null;

	public static table_string singleton
	{
		get
		{
			return m_singleton;
		}
	}

	public void Awake()
	{
		m_singleton = this;
	}

	public void load_data(string p_path)
	{
		_dic_info.Clear();
		_dic_keyname.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			string_info _info = new string_info();
			_info._index = int.Parse(_row[0]);
			_info._keyname = _row[1];
			_info._str = _row[2].Replace("\\n", "\n");
			_dic_info[_info._index] = _info;
			_dic_keyname[_info._keyname] = _info;
		}
	}

	public string_info find_info(string p_keyname)
	{
		string_info _info = null;
		_dic_keyname.TryGetValue(p_keyname, out _info);
		return _info;
	}

	/// <summary>
	/// An unknown number gives an empty text.
	/// </summary>
	public string get_string_by_key(int p_key)
	{
		string_info _info = null;
		if (_dic_info.TryGetValue(p_key, out _info))
		{
			return _info._str;
		}
		return string.Empty;
	}

	public string get_string_by_keyname(string p_keyname)
	{
		string_info _info = find_info(p_keyname);
		if (null == _info)
		{
			return string.Empty;
		}
		return _info._str;
	}
}
