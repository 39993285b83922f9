using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dungeon map built from the tables: the acts (each normal local map with its hard one, their
/// quest slots), the trials' scenes by medium category in difficulty order, and the dungeon
/// chosen last.
/// </summary>
public class mgr_dungeon_map : MonoBehaviour
{
	public util_dungeon.dungeon_slot_info _current_dungeon_slot_info;

	private util_dungeon.dungeon_group _dungeon_group = new util_dungeon.dungeon_group();
	private Dictionary<int, List<scene_info>> _dic_trial_scene_info_list = new Dictionary<int, List<scene_info>>();

	private static mgr_dungeon_map m_singleton = null;

	public static mgr_dungeon_map singleton
	{
		get
		{
			return m_singleton;
		}
	}

	void Awake()
	{
		m_singleton = this;
	}

	/// <summary>
	/// Built once the tables are loaded. The first act's first scenario quest is always open.
	/// </summary>
	public void initialize()
	{
		_dungeon_group = new util_dungeon.dungeon_group();
		foreach (info_local_map _info_local_map in table_local_map.singleton._dic_info.Values)
		{
			if (util_dungeon.e_dungeon_difficulty.normal != _info_local_map.info_difficulty)
			{
				continue;
			}
			util_dungeon.dungeon_act _dungeon_act = new util_dungeon.dungeon_act();
			_dungeon_act.set_data(_info_local_map, table_local_map.singleton.get_info_local_map(_info_local_map.info_hard_id));
			_dungeon_group.add_dungeon_act(_dungeon_act);
		}
		if (0 < _dungeon_group.get_number_of_dungeon_acts())
		{
			_dungeon_group.get_dungeon_act(1)._normal_act.set_first_quest();
		}

		_dic_trial_scene_info_list.Clear();
		foreach (scene_info _scene_info in table_scene.singleton._dic_info.Values)
		{
			if (ZENVOVIA.e_quest_type.TRIAL_QUEST != _scene_info.info_large_category)
			{
				continue;
			}
			if (!_dic_trial_scene_info_list.ContainsKey(_scene_info.info_medium_category))
			{
				_dic_trial_scene_info_list[_scene_info.info_medium_category] = new List<scene_info>();
			}
			_dic_trial_scene_info_list[_scene_info.info_medium_category].Add(_scene_info);
		}
		foreach (List<scene_info> _list in _dic_trial_scene_info_list.Values)
		{
			_list.Sort(delegate (scene_info p_a, scene_info p_b) { return p_a.info_id.CompareTo(p_b.info_id); });
		}
	}

	public int get_number_of_dungeon_acts()
	{
		return _dungeon_group.get_number_of_dungeon_acts();
	}

	public util_dungeon.dungeon_act get_dungeon_act(int p_normal_index)
	{
		return _dungeon_group.get_dungeon_act(p_normal_index);
	}

	public util_dungeon.dungeon_slot_info find_dungeon_slot_info(int p_quest_index)
	{
		return _dungeon_group.find_dungeon_slot_info__by_quest_index(p_quest_index);
	}

	/// <summary>
	/// Null when no trial scene has that medium category.
	/// </summary>
	public List<scene_info> get_trial_dungeon_scene_info_list(int p_medium_category)
	{
		List<scene_info> _list = null;
		_dic_trial_scene_info_list.TryGetValue(p_medium_category, out _list);
		return _list;
	}
}
