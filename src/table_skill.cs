using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The skills by id: one row a skill (id, name, equip kind, cost, cooldown and group cooldown,
/// icon, target kind and status, its checker, trigger and damage), played the same with
/// every weapon.
/// </summary>
public class table_skill : MonoBehaviour
{
	public Dictionary<int, info_skill> _dic_info = new Dictionary<int, info_skill>();

	private static table_skill m_singleton = null;

	public static table_skill singleton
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
			info_skill _info = new info_skill();
			_info.info_id = int.Parse(_row[0]);
			_info.info_name_id = int.Parse(_row[1]);
			_info.info_equip_type = (ZENVOVIA.e_skill_equip)Enum.Parse(typeof(ZENVOVIA.e_skill_equip), _row[2]);
			_info.info_cost = int.Parse(_row[3]);
			_info.info_cool_time = float.Parse(_row[4], System.Globalization.CultureInfo.InvariantCulture);
			_info.info_cool_time_group = float.Parse(_row[5], System.Globalization.CultureInfo.InvariantCulture);
			_info.info_icon = _row[6];
			_info.info_interface_target = (ZENVOVIA.e_interface_target)Enum.Parse(typeof(ZENVOVIA.e_interface_target), _row[7]);
			_info.info_re_status = (ZENVOVIA.e_status)Enum.Parse(typeof(ZENVOVIA.e_status), _row[8]);
			info_skill_res _res = new info_skill_res();
			_res.info_checker = int.Parse(_row[9]);
			_res.info_trigger = int.Parse(_row[10]);
			_info._dic_res[ZENVOVIA.e_weapon.NONE] = _res;
			_info.info_damage = int.Parse(_row[11]);
			_dic_info[_info.info_id] = _info;
		}
	}

	public info_skill find_data(int p_id)
	{
		info_skill _info = null;
		_dic_info.TryGetValue(p_id, out _info);
		return _info;
	}
}
