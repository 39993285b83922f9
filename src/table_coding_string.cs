using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI texts by ZENVOVIA.e_coding_string key (key name, text a row). A key with no row gives its
/// own name, so a missing text shows where it belongs.
/// </summary>
public class table_coding_string : MonoBehaviour
{
	public Dictionary<ZENVOVIA.e_coding_string, string> _dic_info = new Dictionary<ZENVOVIA.e_coding_string, string>();

	private static table_coding_string m_singleton = null;

	public static table_coding_string singleton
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
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			ZENVOVIA.e_coding_string _key = (ZENVOVIA.e_coding_string)Enum.Parse(typeof(ZENVOVIA.e_coding_string), _row[0]);
			_dic_info[_key] = _row[1].Replace("\\n", "\n");
		}
	}

	public string get_coding_string(ZENVOVIA.e_coding_string p_key)
	{
		string _str = null;
		if (_dic_info.TryGetValue(p_key, out _str))
		{
			return _str;
		}
		return p_key.ToString();
	}

	/// <summary>
	/// An item grade's name: GRADE_01 to GRADE_06 run in grade order.
	/// </summary>
	public string get_str_item_grade(int p_grade)
	{
		return get_coding_string(ZENVOVIA.e_coding_string.GRADE_01 + (p_grade - 1));
	}

	/// <summary>
	/// An element's name (FIRE to DARK); empty for none or all.
	/// </summary>
	public string get_str_avatar_element(ZENVOVIA.e_elem p_element)
	{
		if (p_element < ZENVOVIA.e_elem.FIRE || p_element > ZENVOVIA.e_elem.DARK)
		{
			return string.Empty;
		}
		return get_coding_string(ZENVOVIA.e_coding_string.FIRE + (p_element - ZENVOVIA.e_elem.FIRE));
	}

	public string get_str_avatar_element(int p_element)
	{
		return get_str_avatar_element((ZENVOVIA.e_elem)p_element);
	}
}
