/*
 * Loads the buff rows into a dictionary by id and finds them by id. load_data clears the
 * dictionary first; a later row with the same id replaces the earlier one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buffs by id: "id desc_id" rows.
/// </summary>
public class table_buff : MonoBehaviour
{
	public Dictionary<int, info_buff> _dic_info = new Dictionary<int, info_buff>();

	private static table_buff m_singleton = null;

	public static table_buff singleton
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
			info_buff _info = new info_buff();
			// int.Parse throws on a column that is not a number, which stops the load.
			_info.info_id = int.Parse(_row[0]);
			_info.info_desc_id = int.Parse(_row[1]);
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_buff find_buff(int p_id)
	{
		// Null for an unknown id.
		info_buff _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
