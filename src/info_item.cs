using System;

/// <summary>
/// One row of table_item: an item's name (string-table keys of its prefix and name), grade, weapon
/// class, icon, the stats it gives and the text of its buff.
/// </summary>
public class info_item
{
	public int info_id;
	public int info_prefix_id;
	public int info_name_id;
	public int info_grade;
	public ZENVOVIA.e_weapon info_type;
	public int info_atlas;
	public string info_icon = string.Empty;
	public float info_ATK;
	public float info_PHY_DEF;
	public float info_MAG_DEF;
	public float info_HP;
	public float info_RECOVERY_HP;
	public float info_atk_speed_rate;
	public float info_critical_damage;
	public float info_critical_rate;
	public float info_dodge_rate;
	public float info_hit_rate;
	public int info_buff_desc_id;

	public string get_name()
	{
		return table_string.singleton.get_string_by_key(info_name_id);
	}

	public string get_full_name()
	{
		return string.Format("{0} {1}", table_string.singleton.get_string_by_key(info_prefix_id), get_name()).Trim();
	}

	/// <summary>
	/// The weapon class's name: the text keys of the classes bear the classes' names.
	/// </summary>
	public string get_elem_name()
	{
		string _key = ZENVOVIA.e_weapon.NONE == info_type ? "WEAPON_NONE" : info_type.ToString();
		return table_coding_string.singleton.get_coding_string((ZENVOVIA.e_coding_string)Enum.Parse(typeof(ZENVOVIA.e_coding_string), _key));
	}

	public string get_item_buff_desc()
	{
		return table_string.singleton.get_string_by_key(info_buff_desc_id);
	}
}
