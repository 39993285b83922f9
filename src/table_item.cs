using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The items (id, name a row).
/// </summary>
public class table_item : MonoBehaviour
{
	public Dictionary<int, info_item> _dic_info = new Dictionary<int, info_item>();

	private static table_item m_singleton = null;

	public static table_item singleton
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
			info_item _info = new info_item();
			_info.info_id = int.Parse(_row[0]);
			_info.info_name_id = int.Parse(_row[1]);
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_item find_item(int p_id)
	{
		info_item _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
