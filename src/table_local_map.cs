using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The local maps (id, difficulty, hard map, prefab, resource, title, repeat quests and scenario
/// quests, each list comma-separated, a row). Normal maps are the acts, numbered from 1.
/// </summary>
public class table_local_map : MonoBehaviour
{
	public Dictionary<int, info_local_map> _dic_info = new Dictionary<int, info_local_map>();

	private static table_local_map m_singleton = null;

	public static table_local_map singleton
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
			info_local_map _info = new info_local_map();
			_info.info_id = int.Parse(_row[0]);
			_info.info_difficulty = (util_dungeon.e_dungeon_difficulty)Enum.Parse(typeof(util_dungeon.e_dungeon_difficulty), _row[1]);
			_info.info_hard_id = int.Parse(_row[2]);
			_info.info_name = _row[3];
			_info.info_resource_id = int.Parse(_row[4]);
			_info.info_title_id = int.Parse(_row[5]);
			_info.info_repeat_quest_id_list = Array.ConvertAll(_row[6].Split(','), int.Parse);
			_info.info_scenario_quest_id_list = Array.ConvertAll(_row[7].Split(','), int.Parse);
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_local_map get_info_local_map(int p_id)
	{
		info_local_map _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
