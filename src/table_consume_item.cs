using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Consumables by id (id, name string key, atlas, icon a row).
/// </summary>
public class table_consume_item : MonoBehaviour
{
	public Dictionary<int, info_consume_item> _dic_info = new Dictionary<int, info_consume_item>();

	private static table_consume_item m_singleton = null;

	public static table_consume_item singleton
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
			info_consume_item _info = new info_consume_item();
			_info.info_id = int.Parse(_row[0]);
			_info.info_name_id = int.Parse(_row[1]);
			_info.info_atlas = int.Parse(_row[2]);
			_info.info_icon = _row[3];
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_consume_item get_info_consume_item(int p_id)
	{
		info_consume_item _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
