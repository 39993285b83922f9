/*
 * Builds one form per id from many rows, each row adding a typed array of values, and serves the
 * forms through find_quest_form.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quest forms by id: a row a value (form id, form type, its values comma-separated).
/// </summary>
public class table_quest_form : MonoBehaviour
{
	public Dictionary<int, info_quest_form> _dic_info = new Dictionary<int, info_quest_form>();

	private static table_quest_form m_singleton = null;

	public static table_quest_form singleton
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
			int _id = int.Parse(_row[0]);
			// load_data reuses find_quest_form so that rows with the same id merge into one form.
			info_quest_form _info = find_quest_form(_id);
			if (null == _info)
			{
				_info = new info_quest_form();
				_info.info_id = _id;
				_dic_info[_id] = _info;
			}
			e_quest_form_type _type = (e_quest_form_type)Enum.Parse(typeof(e_quest_form_type), _row[1]);
			// Values are split on commas, so "1,2,3" becomes {1, 2, 3}. An empty column throws,
			// and a repeated type replaces the earlier array.
			_info._dic_value[_type] = Array.ConvertAll(_row[2].Split(','), int.Parse);
		}
	}

	public info_quest_form find_quest_form(int p_id)
	{
		info_quest_form _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
