using System;

/// <summary>
/// One item of table_item: its slot, looks, name (string-table keys of its prefix and name), the
/// stats it adds to the avatar wearing it and the text of its buff.
/// </summary>
public class info_item
{
	public int info_id;
	public int info_prefix_id;
	public int info_name_id;
	public int info_grade;
	public ZENVOVIA.e_item_equip info_equip_type;
	public ZENVOVIA.e_weapon info_weapon_type;
	public int info_atlas;
	public string info_icon = string.Empty;
	public int info_HP;
	public int info_ATK;
	public int info_PHY_DEF;
	public int info_MAG_DEF;
	public int info_critical_damage;
	public int info_critical_rate;
	public int info_dodge_rate;
	public int info_RECOVERY_HP;
	public int info_hit_rate;
	public float info_atk_speed_rate;
	public int info_buff_desc_id;

	public ZENVOVIA.e_weapon info_type
	{
		get
		{
			return info_weapon_type;
		}
	}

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
