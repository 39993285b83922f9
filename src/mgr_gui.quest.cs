using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the quest's conditions open and close: the HUD's parts, the lobby's main panels, the
/// tutorial's overlays, fades, the skip button, battle messages, and the skill tutorial's state.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	public ui_panel_tut_hud_char	_pl_tut_hud_char;
	public ui_panel_battle_msg		_pl_battle_msg;
	public ui_panel_pvp_info		_pl_pvp_info;

	// Skills used since the tutorial last looked, by avatar index (set_enable_skill_use).
	private Dictionary<int, bool> _dic_skill_use = new Dictionary<int, bool>();

	public void request_skill_slot(obj_container p_con)
	{
		disappear_skill_slot();
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_skill_slot", e_ui_anchor._e_bottom);
		_pl_skill_slot = any.GetComponent<ui_panel_skill_slot>();
		_pl_skill_slot._con = p_con;
		_pl_skill_slot.start_panel();
	}

	public void disappear_skill_slot()
	{
		if (null != _pl_skill_slot)
		{
			_pl_skill_slot.request_finish();
			_pl_skill_slot = null;
		}
	}

	public void request_hud_bottom_left()
	{
		request_hud_ui(e_ui_anchor._e_bottom_left);
	}

	public void disappear_hud_bottom_left()
	{
		disappear_hud_ui(e_ui_anchor._e_bottom_left);
		_pl_hud_bottom_left = null;
	}

	public void request_lobby_main()
	{
		if (null == _pl_main)
		{
			request_main();
		}
	}

	public void disappear_lobby_main()
	{
		if (null != _pl_main)
		{
			_pl_main.request_finish();
		}
	}

	public void active_lobby_main(bool p_active)
	{
		set_active_lobby_main_ui(p_active);
	}

	/// <summary>
	/// The panel on top closes; a stacked one leaves the stack and the one below opens again.
	/// </summary>
	public void request_finish_current_panel()
	{
		panel_stack_data _top = get_top_panel_stack_data();
		if (null != _top && null != _top._panel && _top._panel == _pl_current)
		{
			request_finish_current_ui_panel__to_back();
		}
		else if (null != _pl_current)
		{
			_pl_current.request_finish();
		}
	}

	public void request_tut_hud_char()
	{
		if (null != _pl_tut_hud_char)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_tut_hud_char", e_ui_anchor._e_bottom_left);
		_pl_tut_hud_char = any.GetComponent<ui_panel_tut_hud_char>();
		_pl_tut_hud_char.start_panel();
	}

	public void disappear_tut_hud_char()
	{
		if (null != _pl_tut_hud_char)
		{
			_pl_tut_hud_char.request_finish();
			_pl_tut_hud_char = null;
		}
	}

	public void request_tut_move_char()
	{
		if (null != _pl_tut_move_char)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_tut_move_char", e_ui_anchor._e_center);
		_pl_tut_move_char = any.GetComponent<ui_panel_tut_move_char>();
		_pl_tut_move_char.start_panel();
	}

	public void disappear_tut_move_char()
	{
		if (null != _pl_tut_move_char)
		{
			_pl_tut_move_char.request_finish();
			_pl_tut_move_char = null;
		}
	}

	/// <summary>
	/// The arrow at UI target p_code; one arrow at a time.
	/// </summary>
	public void request_tut_arrow(int p_code)
	{
		if (null != _pl_tut_arrow)
		{
			_pl_tut_arrow.request_finish();
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_tut_arrow", e_ui_anchor._e_center);
		_pl_tut_arrow = any.GetComponent<ui_panel_tut_arrow>();
		_pl_tut_arrow._code = p_code;
		_pl_tut_arrow.start_panel();
	}

	public void disappear_tut_arrow(int p_code)
	{
		if (null != _pl_tut_arrow && _pl_tut_arrow._code == p_code)
		{
			_pl_tut_arrow.request_finish();
			_pl_tut_arrow = null;
		}
	}

	/// <summary>
	/// The tutorial's pointer on a lobby panel; the caller sets its target (set_info).
	/// </summary>
	public ui_panel_tuto_index request_tuto_ui()
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_tuto_index", e_ui_anchor._e_center);
		_pl_tut_index = any.GetComponent<ui_panel_tuto_index>();
		_pl_tut_index.start_panel();
		return _pl_tut_index;
	}

	public void request_battle_msg(int p_code, query_empty p_query)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_battle_msg", e_ui_anchor._e_top);
		_pl_battle_msg = any.GetComponent<ui_panel_battle_msg>();
		_pl_battle_msg._code = p_code;
		_pl_battle_msg._query = p_query;
		_pl_battle_msg.start_panel();
	}

	public void request_panel_pvp_info(query_empty p_query, int p_res_idx)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_pvp_info", e_ui_anchor._e_center);
		_pl_pvp_info = any.GetComponent<ui_panel_pvp_info>();
		_pl_pvp_info._res_idx = p_res_idx;
		_pl_pvp_info._query = p_query;
		_pl_pvp_info.start_panel();
	}

	/// <summary>
	/// The battle's clock; p_query runs when its time is up.
	/// </summary>
	public void request_hud_time(query_empty p_query, bool p_count_down)
	{
		disappear_hud_time();
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_hud_time", e_ui_anchor._e_top);
		_pl_hud_time = any.GetComponent<ui_panel_hud_time>();
		_pl_hud_time._query = p_query;
		_pl_hud_time._b_count_down = p_count_down;
		_pl_hud_time.start_panel();
	}

	public void request_hud_minimap(query_empty p_query)
	{
		if (null != _pl_hud_minimap)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_hud_minimap", e_ui_anchor._e_top_right);
		_pl_hud_minimap = any.GetComponent<ui_panel_minimap>();
		_pl_hud_minimap._query = p_query;
		_pl_hud_minimap.start_panel();
	}

	public void request_pl_block_ui()
	{
		if (null != _pl_block_ui)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_block_ui", e_ui_anchor._e_center);
		_pl_block_ui = any.GetComponent<ui_panel_block_ui>();
		_pl_block_ui.start_panel();
	}

	public void disappear_pl_block_ui()
	{
		if (null != _pl_block_ui)
		{
			_pl_block_ui.request_finish();
			_pl_block_ui = null;
		}
	}

	public void request_fade_in(query_empty p_query, float p_time)
	{
		request_fade(true, p_query, p_time);
	}

	public void request_fade_out(query_empty p_query, float p_time)
	{
		request_fade(false, p_query, p_time);
	}

	void request_fade(bool p_fade_in, query_empty p_query, float p_time)
	{
		if (null == _pl_fade)
		{
			GameObject any = create_ui_by_path("res_ui_base/panel/panel_fade", e_ui_anchor._e_center);
			_pl_fade = any.GetComponent<ui_panel_fade>();
			_pl_fade.start_panel();
		}
		_pl_fade.set_fade(p_fade_in, p_time, p_query);
	}

	/// <summary>
	/// A production hides the battle's HUD and shows it again after.
	/// </summary>
	public void active_hud_for_pd(bool p_active)
	{
		List<ui_panel_base> _lst = new List<ui_panel_base>(_lst_game_hud);
		_lst.AddRange(_lst_hud_bg);
		_lst.Add(_pl_hud);
		_lst.Add(_pl_hud_reward);
		_lst.Add(_pl_hud_boss);
		_lst.Add(_pl_hud_time);
		_lst.Add(_pl_skill_slot);
		foreach (ui_panel_base _panel in _lst)
		{
			if (null != _panel)
			{
				_panel.gameObject.SetActive(p_active);
			}
		}
	}

	/// <summary>
	/// The skip button over a production; a click runs p_query.
	/// </summary>
	public void request_pl_skip(query_empty p_query)
	{
		if (null != _pl_skip)
		{
			_pl_skip.request_finish();
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_skip", e_ui_anchor._e_bottom_right);
		_pl_skip = any.GetComponent<ui_panel_skip>();
		_pl_skip._query = p_query;
		_pl_skip.start_panel();
	}

	public void request_ui_boss_hp(obj_container p_boss, float p_ratio)
	{
		if (null != _pl_hud_boss)
		{
			_pl_hud_boss.set_hp(p_boss, p_ratio);
		}
	}

	/// <summary>
	/// The team's avatar p_idx (from 1) in the active team, null when there is none.
	/// </summary>
	public obj_container get_avatar_by_idx(int p_idx)
	{
		List<obj_container> _lst = mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member;
		if (p_idx < 1 || p_idx > _lst.Count)
		{
			return null;
		}
		return _lst[p_idx - 1];
	}

	/// <summary>
	/// The tutorial fills the active skills' cost of the team's avatar p_idx.
	/// </summary>
	public void request_fill_skill_cost(int p_idx)
	{
		obj_container _con = get_avatar_by_idx(p_idx);
		if (null == _con)
		{
			return;
		}
		foreach (char_skill _skill in _con._lst_skill)
		{
			if (_skill.get_skill_equip() == ZENVOVIA.e_skill_equip.ACTIVE)
			{
				_skill.fill_skill_cost();
			}
		}
	}

	/// <summary>
	/// True when an active skill of the team's avatar p_idx has its cost filled.
	/// </summary>
	public bool is_fill_skill_cost(int p_idx)
	{
		obj_container _con = get_avatar_by_idx(p_idx);
		if (null == _con)
		{
			return false;
		}
		foreach (char_skill _skill in _con._lst_skill)
		{
			if (_skill.get_skill_equip() == ZENVOVIA.e_skill_equip.ACTIVE && _skill.is_cost())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// True when the team's avatar p_idx used a skill since it was last cleared.
	/// </summary>
	public bool enable_skill_use(int p_idx)
	{
		bool _used = false;
		_dic_skill_use.TryGetValue(p_idx, out _used);
		return _used;
	}

	public void set_enable_skill_use(int p_idx, bool p_used)
	{
		_dic_skill_use[p_idx] = p_used;
	}

	/// <summary>
	/// The auto-skill choice goes to each avatar of the active team.
	/// </summary>
	public void request_auto_skill(bool p_auto)
	{
		foreach (obj_container _con in mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member)
		{
			_con._b_auto_skill = p_auto;
		}
	}

	/// <summary>
	/// Dungeon ready for a stage's scene, over the current panels.
	/// </summary>
	public void request_dungeon_info_popup_by_scene_info(scene_info p_info)
	{
		util_dungeon.dungeon_slot_info _slot = new util_dungeon.dungeon_slot_info();
		if (_slot.set_data(0, p_info.info_quest_id, p_info.info_large_category))
		{
			request_dungeon_ready(_slot, get_popup_depth_normal(0));
		}
	}
}
