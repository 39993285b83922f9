/*
 * Holds one avatar row's data and turns its string-table keys into display text. Names come from
 * table_string by key, get_full_name joins the prefixes and the name, and get_class_icon builds a
 * sprite name from the class enum.
 */
using System.Collections.Generic;

/// <summary>
/// One avatar of table_avatar: its looks, class and element, growth, weapon, enchant and skills.
/// A stat grows by its growth value a level above 1.
/// </summary>
public class info_avatar
{
	public int info_id;
	public int info_name_id;
	public int info_prefix_01_id;
	public int info_prefix_02_id;
	public int info_prefix_03_id;
	public int info_grade;
	/// <summary>
	/// info_class also gives the class icon's sprite name through get_class_icon.
	/// </summary>
	public ZENVOVIA.e_class info_class;
	public ZENVOVIA.e_elem info_element;
	public int info_subelement_skill;
	public int info_exp_type;
	public int info_atlas;
	public string info_icon = string.Empty;
	public ZENVOVIA.e_weapon info_weapon_type;
	public int info_weapon;
	public int info_weapon_set;
	public int info_enchant_id;
	public int info_max_enchant;
	public int info_max_level;
	public int info_set_id;

	public int info_HP;
	public int info_ATK;
	public int info_PHY_DEF;
	public int info_MAG_DEF;
	public int info_HP_growth;
	public int info_ATK_growth;
	public int info_PHY_DEF_growth;
	public int info_MAG_DEF_growth;
	public int info_RECOVERY_HP;
	public int info_critical_damage;
	public int info_critical_rate;
	public int info_hit_rate;
	public int info_dodge_rate;
	public float info_atk_speed;
	public float info_atk_speed_rate;
	public int info_max_energy;

	public int info_soul_max;
	public int info_attack01_cnt;
	public int info_attack02_cnt;
	public int info_dialog_camera;
	public int info_preview_camera;
	public ZENVOVIA.e_figure_view_type info_figure_view;
	public int info_figure_scene_id;

	public int info_base_skill;
	public int info_base_sub_skill;
	public int info_leader_skill;
	public int info_active_skill;
	public int info_assistant_skill;
	public int info_passive1_skill;
	public int info_passive2_skill;
	public int info_extra_skill_1;
	public List<int> _lst_skill = new List<int>();

	public string get_name()
	{
		// Returns whatever table_string gives for the name key, unchanged.
		return table_string.singleton.get_string_by_key(info_name_id);
	}

	/// <summary>
	/// The prefixes a row has, then the name.
	/// </summary>
	public string get_full_name()
	{
		string _name = string.Empty;
		// The prefixes come first and the name last, each looked up by its key; a key whose string
		// is empty is skipped.
		foreach (int _key in new int[] { info_prefix_01_id, info_prefix_02_id, info_prefix_03_id, info_name_id })
		{
			string _str = table_string.singleton.get_string_by_key(_key);
			if (string.Empty != _str)
			{
				// Joins with single spaces and no leading space: prefixes "Old" and "" with the
				// name "Sword" give "Old Sword".
				_name = string.Empty == _name ? _str : _name + " " + _str;
			}
		}
		return _name;
	}

	/// <summary>
	/// The class icon's sprite name, e.g. class_warrior.
	/// </summary>
	public string get_class_icon()
	{
		// The enum name is lowercased, so a class named WARRIOR or Warrior gives class_warrior.
		return "class_" + info_class.ToString().ToLower();
	}
}
