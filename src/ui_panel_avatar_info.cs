using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The avatar info: the shown avatar's name, level, enchant step, weapon and stats, its portrait,
/// and the bottom strip of the player's avatars. It sits on the panel stack and keeps the shown
/// avatar in its stack data, so coming back to it shows the same one.
/// </summary>
public class ui_panel_avatar_info : ui_panel_base
{
	public ui_container_avatar_info__bottom _bottom;
	public UILabel _label_name;
	public UILabel _label_level;
	public UILabel _label_enchant;
	public UILabel _label_weapon;
	public UILabel _label_hp;
	public UILabel _label_atk;
	public UILabel _label_def;
	public UILabel _label_mdef;

	mgr_gui.panel_stack_data _stack_data;
	bool _b_back_to_current;
	obj_container _orig_avatar;
	obj_container _portrait_avatar;

	public void initialize_before_first_update(mgr_gui.panel_stack_data p_stack_data, bool p_back_to_current)
	{
		_stack_data = p_stack_data;
		_b_back_to_current = p_back_to_current;
		_orig_avatar = (obj_container)p_stack_data._parameters[0];
	}

	/// <summary>
	/// Shows the kept avatar, or the first of the player's avatars in the saved order.
	/// </summary>
	public override void start()
	{
		base.start();
		if (null == _orig_avatar)
		{
			List<obj_container> avatars = get_sorted_avatar_list();
			set_orig_avatar(0 < avatars.Count ? avatars[0] : null);
		}
		_bottom.initialize__before_first_update(this);
		_bottom.initialize_ui();
		update_ui__avatar();
	}

	public override void finish()
	{
		_bottom.release_resources();
		clear_portrait_settings(_portrait_avatar);
		base.finish();
	}

	public override string type()
	{
		return type_name();
	}

	public static string type_name()
	{
		return "pl_avatar_info";
	}

	/// <summary>
	/// The player's avatars sorted as the saved preferences say (grade, descending, grouped when
	/// nothing is saved).
	/// </summary>
	public static List<obj_container> get_sorted_avatar_list()
	{
		List<obj_container> avatars = mgr_obj.singleton.get_self_control().get_avatar_container_list_from_inven();
		e_avatar_sort_by sort_by = (e_avatar_sort_by)PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_sort_by, (int)e_avatar_sort_by.grade);
		e_sort_order sort_order = (e_sort_order)PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_sort_order, (int)e_sort_order.descending);
		bool grouping = 0 != PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_sort__grouping, 1);
		util_avatar.sort_avatar_list(sort_by, sort_order, grouping, false, ref avatars);
		return avatars;
	}

	public obj_container get_orig_avatar()
	{
		return _orig_avatar;
	}

	/// <summary>
	/// The avatar the info is about.
	/// </summary>
	public obj_container get_obj_container()
	{
		return _orig_avatar;
	}

	public bool is_back_to_current()
	{
		return _b_back_to_current;
	}

	/// <summary>
	/// The avatar to show, kept for the way back.
	/// </summary>
	public void set_orig_avatar(obj_container p_avatar)
	{
		_orig_avatar = p_avatar;
		_stack_data._parameters[0] = p_avatar;
	}

	public void change_avatar__orig(obj_container p_avatar)
	{
		set_orig_avatar(p_avatar);
		_bottom.change_avatar();
		update_ui__avatar();
	}

	public void update_ui__avatar_list()
	{
		_bottom.update_ui__avatar_list();
	}

	/// <summary>
	/// The avatar's model leaves the portrait and goes back among the game's characters.
	/// </summary>
	public void clear_portrait_settings(obj_container p_avatar)
	{
		if (null == p_avatar || p_avatar != _portrait_avatar)
		{
			return;
		}
		p_avatar.transform.parent = mgr_obj.singleton._root_game.transform;
		_portrait_avatar = null;
	}

	void update_ui__avatar()
	{
		clear_portrait_settings(_portrait_avatar);
		if (null == _orig_avatar)
		{
			return;
		}
		_portrait_avatar = _orig_avatar;
		_orig_avatar.transform.parent = mgr_gui.singleton.m_ui_3d_anchor.transform;

		util_avatar_stat.avatar_stat_data stat = new util_avatar_stat.avatar_stat_data();
		util_avatar_stat.get_current_base_stat(_orig_avatar, ref stat);
		util_avatar_stat.get_current_result_stat(_orig_avatar, ref stat);
		_label_name.text = _orig_avatar._char.get_full_name();
		_label_level.text = "Lv " + stat._level;
		_label_enchant.text = "+" + _orig_avatar.get_avatar_enchant_step();
		char_item weapon = _orig_avatar.get_equip_weapon();
		_label_weapon.text = null == weapon ? get_coding_string.common.no_equiped_weapon() : weapon.get_info_item().get_name();
		_label_hp.text = get_coding_string.common.hp() + " " + stat._max_hp;
		_label_atk.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ATTACK_POWER) + " " + stat._atk;
		_label_def.text = get_coding_string.common.physical_defense() + " " + stat._def;
		_label_mdef.text = get_coding_string.common.magical_defense() + " " + stat._mdef;
	}

	public void on_click_back()
	{
		mgr_gui.singleton.request_finish_current_ui_panel__to_back();
	}
}
