/*
 * Loads the scene table, one eight-column row per scene keyed by id, for find_info, which returns
 * null when the id is absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scenes (id, quest, large category, medium category, monster group, reward, name, episode a
/// row).
/// </summary>
public class table_scene : MonoBehaviour
{
	public Dictionary<int, scene_info> _dic_info = new Dictionary<int, scene_info>();

	private static table_scene m_singleton = null;

	public static table_scene singleton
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
		// Cleared so a reload starts empty.
		_dic_info.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			scene_info _info = new scene_info();
			_info.info_id = int.Parse(_row[0]);
			_info.info_quest_id = int.Parse(_row[1]);
			// The large category reuses the quest-type enum, so column 2 must name one of its
			// members or the load throws.
			_info.info_large_category = (ZENVOVIA.e_quest_type)Enum.Parse(typeof(ZENVOVIA.e_quest_type), _row[2]);
			_info.info_medium_category = int.Parse(_row[3]);
			_info.info_mon_group_id = int.Parse(_row[4]);
			_info.info_reward = int.Parse(_row[5]);
			_info.info_name_id = int.Parse(_row[6]);
			_info._episode_id = int.Parse(_row[7]);
			// A repeated id replaces the earlier scene.
			_dic_info[_info.info_id] = _info;
		}
	}

	public scene_info find_info(int p_id)
	{
		scene_info _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
