using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Avatars by id (id, three prefix string keys, name string key, grade, class, element, atlas, icon
/// a row).
/// </summary>
public class table_avatar : MonoBehaviour
{
	public Dictionary<int, info_avatar> _dic_info = new Dictionary<int, info_avatar>();

	private static table_avatar m_singleton = null;

	public static table_avatar singleton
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
			info_avatar _info = new info_avatar();
			_info.info_id = int.Parse(_row[0]);
			_info.info_prefix_01_id = int.Parse(_row[1]);
			_info.info_prefix_02_id = int.Parse(_row[2]);
			_info.info_prefix_03_id = int.Parse(_row[3]);
			_info.info_name_id = int.Parse(_row[4]);
			_info.info_grade = int.Parse(_row[5]);
			_info.info_class = (e_obj_class)Enum.Parse(typeof(e_obj_class), _row[6]);
			_info.info_element = (ZENVOVIA.e_elem)Enum.Parse(typeof(ZENVOVIA.e_elem), _row[7]);
			_info.info_atlas = int.Parse(_row[8]);
			_info.info_icon = _row[9];
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_avatar find_avatar(int p_id)
	{
		info_avatar _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}

	/// <summary>
	/// Like find_avatar, and a missing id is reported.
	/// </summary>
	public info_avatar get_avatar(int p_id)
	{
		info_avatar _info = find_avatar(p_id);
		if (null == _info)
		{
			log_reporter.ReportError("table_avatar : no avatar " + p_id);
		}
		return _info;
	}
}
