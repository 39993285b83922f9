using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The enemies and monster groups: "enemy" rows (id, avatar, type, skills comma-separated),
/// "group" rows (id, enemies comma-separated) and "package" rows (package id, enemy, chance in
/// percent).
/// </summary>
public class table_enemy : MonoBehaviour
{
	public Dictionary<int, info_enemy> _dic_info = new Dictionary<int, info_enemy>();
	public Dictionary<int, info_enemy_group> _dic_group = new Dictionary<int, info_enemy_group>();
	public Dictionary<int, List<info_enemy_package>> _dic_package = new Dictionary<int, List<info_enemy_package>>();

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
		_dic_package.Clear();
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
			if ("package" == _row[0])
			{
				info_enemy_package _pk = new info_enemy_package();
				_pk.info_id = int.Parse(_row[1]);
				_pk.info_enemy_id = int.Parse(_row[2]);
				_pk.info_prob = int.Parse(_row[3]);
				if (!_dic_package.ContainsKey(_pk.info_id))
				{
					_dic_package[_pk.info_id] = new List<info_enemy_package>();
				}
				_dic_package[_pk.info_id].Add(_pk);
				continue;
			}
			info_enemy _info = new info_enemy();
			_info.info_id = int.Parse(_row[1]);
			_info.info_avatar_id = int.Parse(_row[2]);
			_info.info_enemy_type = (ZENVOVIA.e_enemy_type)Enum.Parse(typeof(ZENVOVIA.e_enemy_type), _row[3]);
			_info._lst_skill.AddRange(Array.ConvertAll(_row[4].Split(','), int.Parse));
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

	/// <summary>
	/// Rolls the package p_id: each entry is in p_lst (in the package's order) with its chance;
	/// false when there is no such package.
	/// </summary>
	public bool calc_package_prob(int p_id, ref List<info_enemy_package> p_lst)
	{
		p_lst.Clear();
		List<info_enemy_package> _pk;
		if (!_dic_package.TryGetValue(p_id, out _pk))
		{
			log_reporter.ReportError(temp_string_table.design_error._failed_to_find_info_enemy_package + " id = " + p_id);
			return false;
		}
		foreach (info_enemy_package _info in _pk)
		{
			if (UnityEngine.Random.Range(0, 100) < _info.info_prob)
			{
				p_lst.Add(_info);
			}
		}
		return true;
	}
}
