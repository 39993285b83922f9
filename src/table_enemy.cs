using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The enemies and monster groups: "enemy" rows (id, avatar, type) and "group" rows (id, enemies
/// comma-separated).
/// </summary>
public class table_enemy : MonoBehaviour
{
	public Dictionary<int, info_enemy> _dic_info = new Dictionary<int, info_enemy>();
	public Dictionary<int, info_enemy_group> _dic_group = new Dictionary<int, info_enemy_group>();

	private static table_enemy m_singleton = null;

	public static table_enemy singleton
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
		_dic_group.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			if ("group" == _row[0])
			{
				info_enemy_group _group = new info_enemy_group();
				_group.info_id = int.Parse(_row[1]);
				_group.info_enemy = Array.ConvertAll(_row[2].Split(','), int.Parse);
				_dic_group[_group.info_id] = _group;
				continue;
			}
			info_enemy _info = new info_enemy();
			_info.info_id = int.Parse(_row[1]);
			_info.info_avatar_id = int.Parse(_row[2]);
			_info.info_enemy_type = (ZENVOVIA.e_enemy_type)Enum.Parse(typeof(ZENVOVIA.e_enemy_type), _row[3]);
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_enemy find_enemy(int p_id)
	{
		info_enemy _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}

	public info_enemy_group find_enemy_group(int p_id)
	{
		info_enemy_group _group = null;
		_dic_group.TryGetValue(p_id, out _group);
		return _group;
	}
}
