using System.Collections.Generic;

/// <summary>
/// One skill of table_skill: its cost, cooldowns, range, cast, looks, and how it plays with each
/// weapon (a weapon with no row of its own plays the NONE row).
/// </summary>
public class info_skill
{
	public int info_id;
	public int info_name_id;
	public ZENVOVIA.e_skill_equip info_equip_type;
	public int info_cost;
	public float info_cool_time;
	public float info_cool_time_group;
	public float info_min_range;
	public float info_max_range;
	public float info_cast_time;
	public int info_production;
	public int info_atlas;
	public string info_icon = string.Empty;
	public ZENVOVIA.e_interface_target info_interface_target;
	public ZENVOVIA.e_status info_re_status;
	public ZENVOVIA.e_cast_type info_cast_type;
	/// <summary>
	/// Its strike's damage in percent of the owner's plain strike.
	/// </summary>
	public int info_damage;
	public List<ZENVOVIA.buff_target> _lst_target = new List<ZENVOVIA.buff_target>();
	public Dictionary<ZENVOVIA.e_weapon, info_skill_res> _dic_res = new Dictionary<ZENVOVIA.e_weapon, info_skill_res>();

	public info_skill_res get_res_by_weapon(ZENVOVIA.e_weapon p_weapon)
	{
		info_skill_res _res = null;
		if (!_dic_res.TryGetValue(p_weapon, out _res))
		{
			_dic_res.TryGetValue(ZENVOVIA.e_weapon.NONE, out _res);
		}
		return _res;
	}

	public string get_skill_name()
	{
		return table_string.singleton.get_string_by_key(info_name_id);
	}
}
