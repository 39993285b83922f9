/*
 * Loads the buff description rows into a dictionary by id and finds them by id. load_data clears
 * the dictionary first, and a repeated id keeps the last row's text.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buffs' descriptions by id: "id text" rows.
/// </summary>
public class table_buff_string : MonoBehaviour
{
	public Dictionary<int, data_dgs_string> _dic_info = new Dictionary<int, data_dgs_string>();

	private static table_buff_string m_singleton = null;

	public static table_buff_string singleton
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
			data_dgs_string _info = new data_dgs_string();
			_info._id = int.Parse(_row[0]);
			// The text is stored as it stands; nothing turns an escaped "\n" into a line break
			// here.
			_info._string = _row[1];
			_dic_info[_info._id] = _info;
		}
	}

	public data_dgs_string find_info(int p_id)
	{
		// Null when no row has this id.
		data_dgs_string _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
