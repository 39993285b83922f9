using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The avatars (id, name a row).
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
			_info.info_name_id = int.Parse(_row[1]);
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_avatar find_avatar(int p_id)
	{
		info_avatar _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
