/*
 * Loads the reward table from one file into three lookups, choosing by column 0. Group rows gather
 * drop entries per reward id, normal rows map a reward id to a package, and every other row is a
 * package drop listed per package id. Lookups go through the singleton set in Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The rewards: "group" rows (reward id, drop type, reward id or value), "normal" rows (reward id,
/// package) and "package" rows (package, chance, drop type, drop id).
/// </summary>
public class table_reward : MonoBehaviour
{
	public Dictionary<int, info_reward_group> _dic_group = new Dictionary<int, info_reward_group>();
	public Dictionary<int, info_reward_normal> _dic_normal = new Dictionary<int, info_reward_normal>();
	public Dictionary<int, List<info_reward_package>> _dic_package = new Dictionary<int, List<info_reward_package>>();

	private static table_reward m_singleton = null;

	public static table_reward singleton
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
		_dic_group.Clear();
		_dic_normal.Clear();
		_dic_package.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			int _id = int.Parse(_row[1]);
			if ("group" == _row[0])
			{
				info_reward_group _group = null;
				if (!_dic_group.TryGetValue(_id, out _group))
				{
					_group = new info_reward_group();
					_group.info_id = _id;
					_dic_group[_id] = _group;
				}
				// Drop type and reward id are added together, so the two lists stay parallel:
				// position i in each describes the same entry.
				_group._list_info_drop_type.Add((ZENVOVIA.e_package_drop)Enum.Parse(typeof(ZENVOVIA.e_package_drop), _row[2]));
				_group._list_info_reward_id.Add(int.Parse(_row[3]));
			}
			else if ("normal" == _row[0])
			{
				info_reward_normal _normal = new info_reward_normal();
				_normal.info_id = _id;
				_normal.info_confirm = int.Parse(_row[2]);
				// Normal rows do not merge; a repeated id keeps the last row.
				_dic_normal[_id] = _normal;
			}
			else
			{
				info_reward_package _package = new info_reward_package();
				_package.info_prob = int.Parse(_row[2]);
				_package.info_drop_type = (ZENVOVIA.e_package_drop)Enum.Parse(typeof(ZENVOVIA.e_package_drop), _row[3]);
				_package.info_drop_id = int.Parse(_row[4]);
				// During the load this returns the stored list when there is one, so drops with
				// the same package id append in file order. Storing the list back keeps a list
				// that was new.
				List<info_reward_package> _list = get_lst_package(_id);
				_list.Add(_package);
				_dic_package[_id] = _list;
			}
		}
	}

	public info_reward_group find_group_data(int p_id)
	{
		info_reward_group _group = null;
		_dic_group.TryGetValue(p_id, out _group);
		return _group;
	}

	public info_reward_normal find_data(int p_id)
	{
		info_reward_normal _normal = null;
		_dic_normal.TryGetValue(p_id, out _normal);
		return _normal;
	}

	/// <summary>
	/// A package with no drops gives an empty list.
	/// </summary>
	public List<info_reward_package> get_lst_package(int p_id)
	{
		List<info_reward_package> _list = null;
		if (!_dic_package.TryGetValue(p_id, out _list))
		{
			// This new list is not stored, so adding to it outside load_data leaves the table
			// unchanged.
			_list = new List<info_reward_package>();
		}
		return _list;
	}
}
