/*
 * Loads the quest table, one eight-column row per quest keyed by id, into _dic_info for
 * find_quest, which returns null for an unknown id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quests (id, scene, type, quest needed first, level needed, stamina, consume count, consume
/// item a row).
/// </summary>
public class table_quest : MonoBehaviour
{
	public Dictionary<int, info_quest> _dic_info = new Dictionary<int, info_quest>();

	private static table_quest m_singleton = null;

	public static table_quest singleton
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
		// Cleared first so a reload does not keep quests that were dropped from the file.
		_dic_info.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			info_quest _info = new info_quest();
			_info.info_id = int.Parse(_row[0]);
			_info.info_scene_id = int.Parse(_row[1]);
			// Column 2 must name a member of e_quest_type, or Enum.Parse throws and the load
			// stops.
			_info.info_quest_type = (ZENVOVIA.e_quest_type)Enum.Parse(typeof(ZENVOVIA.e_quest_type), _row[2]);
			_info.info_request_quest = int.Parse(_row[3]);
			_info.info_able_level = int.Parse(_row[4]);
			_info.info_value = int.Parse(_row[5]);
			_info.info_value2 = int.Parse(_row[6]);
			_info.info_value_consume = int.Parse(_row[7]);
			// A later row with the same id replaces the earlier one.
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_quest find_quest(int p_id)
	{
		info_quest _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
