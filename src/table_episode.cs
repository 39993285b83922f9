/*
 * Loads episodes and episode groups from one file into two dictionaries, and finds them by id.
 * load_data clears both first. Only the "group" kind is checked by name; every other row is read
 * as an episode.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The episodes and their groups: "episode" rows (id, quest, package) and "group" rows (package,
/// consume item).
/// </summary>
public class table_episode : MonoBehaviour
{
	public Dictionary<int, info_episode> _dic_info = new Dictionary<int, info_episode>();
	public Dictionary<int, info_episode_group> _dic_group = new Dictionary<int, info_episode_group>();

	private static table_episode m_singleton = null;

	public static table_episode singleton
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
			// Any first column other than "group", misspelled ones included, takes the episode
			// path below.
			if ("group" == _row[0])
			{
				info_episode_group _group = new info_episode_group();
				_group.info_id = int.Parse(_row[1]);
				_group.info_value_consume = int.Parse(_row[2]);
				_dic_group[_group.info_id] = _group;
				continue;
			}
			info_episode _info = new info_episode();
			// Column 0 holds the row kind, so the values start at column 1.
			_info.info_id = int.Parse(_row[1]);
			_info.info_quest_id = int.Parse(_row[2]);
			_info.info_package_id = int.Parse(_row[3]);
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_episode find_info_episode(int p_id)
	{
		info_episode _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}

	public info_episode_group get_episode_group_by_key(int p_package_id)
	{
		// Groups are keyed by the id in their row's second column, so an episode's info_package_id
		// finds its group here. An unknown id gives null.
		info_episode_group _group = null;
		_dic_group.TryGetValue(p_package_id, out _group);
		return _group;
	}
}
