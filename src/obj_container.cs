using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A character in the game: its record (storage_char: table row, level, exp, enchant step,
/// weapon), the server's record when it is a player's avatar, what it wears, and its stats.
/// </summary>
public class obj_container : MonoBehaviour
{
	public storage_char _char = new storage_char();
	public obj_stat _stat = new obj_stat();

	FenteRio.user_info _user_info;
	FenteRio.st_avatar _st_avatar;
	char_item _equip_weapon;
	List<e_selected_from> _selected_list = new List<e_selected_from>();

	public int get_cid()
	{
		return _char._cid;
	}

	public Transform get_tf()
	{
		return transform;
	}

	public info_avatar get_info_avatar()
	{
		return _char.get_data();
	}

	public int get_avatar_table_id()
	{
		return _char._id_avatar;
	}

	public int get_avatar_level()
	{
		return _char.get_level();
	}

	public int get_avatar_exp()
	{
		return _char._exp;
	}

	/// <summary>
	/// How far the exp has come from this level's start to the next level's (0 to 1); 0 at the
	/// last level.
	/// </summary>
	public float get_avatar_exp_ratio()
	{
		List<info_avatar_exp> levels = table_avatar.singleton._avatar_exp_list__level;
		for (int i = 0; i + 1 < levels.Count; ++i)
		{
			if (levels[i].info_level == _char._lvl_char)
			{
				return (float)(_char._exp - levels[i].info_exp) / (levels[i + 1].info_exp - levels[i].info_exp);
			}
		}
		return 0f;
	}

	public int get_avatar_enchant_step()
	{
		return _char.get_enchant();
	}

	public int get_enchant_id()
	{
		return _char.get_enchant_id();
	}

	public float get_energy_max()
	{
		info_avatar info = get_info_avatar();
		return null == info ? 0f : info.info_max_energy;
	}

	public void set_user_info(FenteRio.user_info p_user_info)
	{
		_user_info = p_user_info;
	}

	public FenteRio.user_info get_user_info()
	{
		return _user_info;
	}

	/// <summary>
	/// The server's record of this avatar: its row, exp and level, enchant step and weapon become
	/// this character's.
	/// </summary>
	public void set_st_avatar_in_user_info(FenteRio.st_avatar p_st_avatar)
	{
		_st_avatar = p_st_avatar;
		_char.copy(p_st_avatar);
	}

	public FenteRio.st_avatar get_st_avatar_in_user_info()
	{
		return _st_avatar;
	}

	public bool can_equip_weapon()
	{
		info_avatar info = get_info_avatar();
		return null != info && ZENVOVIA.e_weapon.NONE != info.info_weapon_type;
	}

	public char_item get_equip_weapon()
	{
		return _equip_weapon;
	}

	/// <summary>
	/// Wears p_item as the weapon (null takes it off); the stats follow on the next calc_level.
	/// </summary>
	public void change_weapon(char_item p_item)
	{
		if (null != _equip_weapon)
		{
			_equip_weapon.set_equipped(false);
		}
		_equip_weapon = p_item;
		if (null != p_item)
		{
			p_item.set_equipped(true);
			info_item info = p_item.get_info_item();
			_char._weapon = null == info ? 0 : info.info_id;
		}
	}

	/// <summary>
	/// Whether a material is put into the slot of the current enchant step.
	/// </summary>
	public bool has_equiped_enchant_item(int p_slot_index)
	{
		if (null == _st_avatar)
		{
			return false;
		}
		List<int> items = _st_avatar._st_equips._enchant_item_list;
		return p_slot_index < items.Count && 0 != items[p_slot_index];
	}

	/// <summary>
	/// The level from the exp, then the stats at that level, enchant step and weapon. A rise in
	/// level is reported when p_b_report_levelup.
	/// </summary>
	public void calc_level(bool p_b_report_levelup)
	{
		int prev_level = _char._lvl_char;
		int level = util_avatar_stat.calculate_level(_char._exp, _char.get_exp_type());
		if (0 < level)
		{
			_char._lvl_char = level;
		}
		if (p_b_report_levelup && prev_level < _char._lvl_char)
		{
			Debug.Log(string.Format("level up {0} : {1} -> {2}", _char.get_name(), prev_level, _char._lvl_char));
		}
		_stat.calc(get_info_avatar(), _char._lvl_char, _char.get_enchant(), null == _equip_weapon ? null : _equip_weapon.get_info_item());
		reset_hp();
	}

	public void set_selected_from(e_selected_from p_selected_from, bool p_select)
	{
		if (p_select)
		{
			if (!is_selected_from(p_selected_from))
			{
				_selected_list.Add(p_selected_from);
			}
		}
		else
		{
			_selected_list.Remove(p_selected_from);
		}
	}

	public bool is_selected_from(e_selected_from p_selected_from)
	{
		return _selected_list.Contains(p_selected_from);
	}

	// HP: full when the stats are worked out (calc_level), down by damage; 0 is death.
	int _hp;
	bool _b_dead;

	public int get_hp()
	{
		return _hp;
	}

	public float get_hp_max()
	{
		return _stat._stat_result._hp_max;
	}

	public float get_hp_ratio()
	{
		float max = get_hp_max();
		return 0f < max ? _hp / max : 0f;
	}

	public bool is_dead()
	{
		return _b_dead;
	}

	public string get_avatar_name()
	{
		return _char.get_name();
	}

	public void reset_hp()
	{
		_hp = (int)get_hp_max();
		_b_dead = 0 >= _hp;
	}

	/// <summary>
	/// Takes p_damage off the HP (not below 0); the boss HUD follows its boss; at 0 the character
	/// dies.
	/// </summary>
	public void set_damage(int p_damage)
	{
		if (_b_dead)
		{
			return;
		}
		_hp = Mathf.Max(0, _hp - p_damage);
		_b_dead = 0 == _hp;
		ui_panel_hud_boss boss_hud = mgr_gui.singleton._pl_hud_boss;
		if (null != boss_hud && mgr_quest.singleton.get_boss() == this)
		{
			boss_hud.set_hp(this, get_hp_ratio());
		}
	}
}
