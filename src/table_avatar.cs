/*
 * Builds the avatar lookups from the rows of one text file read through table_text.read_rows.
 * load_data empties all four collections, turns every column after the first into an int, hands
 * each row to a branch chosen by its first column, and at the end sorts the exp list by level. The
 * find methods only read what load_data built, so before it runs they find nothing and return
 * null. The static singleton points at whichever instance ran Awake last.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The avatars, their exp curve, enchant materials and families. One text file, the first column
/// naming the row's kind (avatar, exp, enchant, set).
/// </summary>
public class table_avatar : MonoBehaviour
{
	/// <summary>
	/// Keyed by avatar id; a later row with the same id replaces the earlier one.
	/// </summary>
	public Dictionary<int, info_avatar> _dic_info = new Dictionary<int, info_avatar>();
	public Dictionary<int, info_avatar_set> _dic_avatar_set = new Dictionary<int, info_avatar_set>();
	/// <summary>
	/// Keyed by info_avatar_enchant_material.calc_key of enchant id and step, the same key
	/// find_avatar_enchant_material_info builds to look an entry up.
	/// </summary>
	public Dictionary<int, info_avatar_enchant_material> _dic_enchant_material = new Dictionary<int, info_avatar_enchant_material>();
	/// <summary>
	/// By level, lowest first.
	/// </summary>
	public List<info_avatar_exp> _avatar_exp_list__level = new List<info_avatar_exp>();

	private static table_avatar m_singleton = null;

	public static table_avatar singleton
	{
		get
		{
			return m_singleton;
		}
	}

	public void Awake()
	{
		// Stays null until this runs, so any use of singleton before Awake gets null.
		m_singleton = this;
	}

	public void load_data(string p_path)
	{
		// Clearing first means a second load replaces the data instead of mixing old rows with new
		// ones.
		_dic_info.Clear();
		_dic_avatar_set.Clear();
		_dic_enchant_material.Clear();
		_avatar_exp_list__level.Clear();
		foreach (string[] _row in table_text.read_rows("game_data", p_path))
		{
			// _v[0] is never parsed and stays 0. TryParse leaves 0 for text columns such as class
			// or icon names, which is why those are read from the row itself instead.
			int[] _v = new int[_row.Length];
			for (int i = 1; i < _row.Length; ++i)
			{
				int.TryParse(_row[i], out _v[i]);
			}
			// A row whose first column is none of the four kinds is skipped.
			switch (_row[0])
			{
			case "avatar":
				read_avatar(_row, _v);
				break;
			case "exp":
				info_avatar_exp _exp = new info_avatar_exp();
				_exp.info_level = _v[1];
				_exp.info_exp = _v[2];
				_avatar_exp_list__level.Add(_exp);
				break;
			case "enchant":
				info_avatar_enchant_material _mat = new info_avatar_enchant_material();
				_mat.info_enchant_id = _v[1];
				_mat.info_step = _v[2];
				// Every column from the fourth on is a consumed item id: "enchant 7 2 500 501"
				// gives id 7, step 2 and items {500, 501}. A row with only three columns gives an
				// empty array.
				_mat.info_consume_item_id = new int[_v.Length - 3];
				Array.Copy(_v, 3, _mat.info_consume_item_id, 0, _mat.info_consume_item_id.Length);
				_dic_enchant_material[info_avatar_enchant_material.calc_key(_mat.info_enchant_id, _mat.info_step)] = _mat;
				break;
			case "set":
				info_avatar_set _set = new info_avatar_set();
				_set.info_id = _v[1];
				_set.info_name_id = _v[2];
				_set.info_desc_id = _v[3];
				_set.info_slot_1 = _v[4];
				_set.info_slot_2 = _v[5];
				_set.info_slot_3 = _v[6];
				_set.info_slot_4 = _v[7];
				_set.info_slot_5 = _v[8];
				// Every column from the tenth on is a skill id, so a set row needs at least nine
				// columns.
				_set.info_skill = new int[_v.Length - 9];
				Array.Copy(_v, 9, _set.info_skill, 0, _set.info_skill.Length);
				_dic_avatar_set[_set.info_id] = _set;
				break;
			}
		}
		// find_avatar_exp__current stops at the first entry above the given exp, so this sort by
		// level must follow the load.
		_avatar_exp_list__level.Sort(delegate (info_avatar_exp a, info_avatar_exp b) { return a.info_level.CompareTo(b.info_level); });
	}

	// avatar id name grade class element subelement exp_type atlas icon weapon_type weapon enchant_id
	// max_enchant max_level set HP ATK PHY_DEF MAG_DEF and their growths, recovery, critical damage and
	// rate, hit, dodge, attack speed and its rate (per mille), max energy, the name's three prefixes,
	// its skills
	void read_avatar(string[] p_row, int[] p_v)
	{
		info_avatar _info = new info_avatar();
		_info.info_id = p_v[1];
		_info.info_name_id = p_v[2];
		_info.info_grade = p_v[3];
		// Enum.Parse throws on a name that is not in the enum and matches case exactly, so one bad
		// row stops the whole load.
		_info.info_class = (ZENVOVIA.e_class)Enum.Parse(typeof(ZENVOVIA.e_class), p_row[4]);
		_info.info_element = (ZENVOVIA.e_elem)Enum.Parse(typeof(ZENVOVIA.e_elem), p_row[5]);
		_info.info_subelement_skill = p_v[6];
		_info.info_exp_type = p_v[7];
		_info.info_atlas = p_v[8];
		_info.info_icon = p_row[9];
		_info.info_weapon_type = (ZENVOVIA.e_weapon)Enum.Parse(typeof(ZENVOVIA.e_weapon), p_row[10]);
		_info.info_weapon = p_v[11];
		_info.info_enchant_id = p_v[12];
		_info.info_max_enchant = p_v[13];
		_info.info_max_level = p_v[14];
		_info.info_set_id = p_v[15];
		_info.info_HP = p_v[16];
		_info.info_ATK = p_v[17];
		_info.info_PHY_DEF = p_v[18];
		_info.info_MAG_DEF = p_v[19];
		_info.info_HP_growth = p_v[20];
		_info.info_ATK_growth = p_v[21];
		_info.info_PHY_DEF_growth = p_v[22];
		_info.info_MAG_DEF_growth = p_v[23];
		_info.info_RECOVERY_HP = p_v[24];
		_info.info_critical_damage = p_v[25];
		_info.info_critical_rate = p_v[26];
		_info.info_hit_rate = p_v[27];
		_info.info_dodge_rate = p_v[28];
		// The invariant culture makes '.' the decimal mark whatever the device's language.
		_info.info_atk_speed = float.Parse(p_row[29], System.Globalization.CultureInfo.InvariantCulture);
		// The column holds per mille: 250 becomes 0.25.
		_info.info_atk_speed_rate = p_v[30] * 0.001f;
		_info.info_max_energy = p_v[31];
		_info.info_prefix_01_id = p_v[32];
		_info.info_prefix_02_id = p_v[33];
		_info.info_prefix_03_id = p_v[34];
		// The skills are comma-separated ids: "10,11,12" adds 10, 11 and 12. An empty or
		// non-numeric entry makes int.Parse throw.
		_info._lst_skill.AddRange(Array.ConvertAll(p_row[35].Split(','), int.Parse));
		_dic_info[_info.info_id] = _info;
	}

	public info_avatar find_avatar(int p_index)
	{
		// Null when the id has no row.
		info_avatar _info = null;
		_dic_info.TryGetValue(p_index, out _info);
		return _info;
	}

	/// <summary>
	/// As find_avatar, reporting an unknown id.
	/// </summary>
	public info_avatar get_avatar(int p_index)
	{
		info_avatar _info = find_avatar(p_index);
		if (null == _info)
		{
			// The error is only reported, and null is still returned, so callers must check for
			// it.
			log_reporter.ReportError(temp_string_table.design_error._failed_to_find_info_avatar + " id = " + p_index);
		}
		return _info;
	}

	public info_avatar_set find_avatar_set(int p_set_id)
	{
		info_avatar_set _info = null;
		_dic_avatar_set.TryGetValue(p_set_id, out _info);
		return _info;
	}

	public info_avatar_enchant_material find_avatar_enchant_material_info(int p_enchant_id, int p_step)
	{
		info_avatar_enchant_material _info = null;
		_dic_enchant_material.TryGetValue(info_avatar_enchant_material.calc_key(p_enchant_id, p_step), out _info);
		return _info;
	}

	/// <summary>
	/// The highest level whose start exp the given exp has reached; null below the first.
	/// </summary>
	public info_avatar_exp find_avatar_exp__current(int p_exp)
	{
		// Levels 1, 2 and 3 starting at 0, 100 and 250 exp: 120 gives level 2, 250 gives level 3,
		// since reaching a start exactly counts, and an empty list gives null.
		info_avatar_exp _current = null;
		foreach (info_avatar_exp _exp in _avatar_exp_list__level)
		{
			if (_exp.info_exp > p_exp)
			{
				break;
			}
			_current = _exp;
		}
		return _current;
	}
}
