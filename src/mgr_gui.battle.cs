using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle's screens: the HUD with its bars and corner panels, the boss HUD and the tutorial
/// overlays, opened and closed by the quest's conditions.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	/// <summary>
	/// The team screen's start: the server starts the quest of the dungeon chosen on dungeon ready
	/// (it takes its cost, or refuses); then the panels stacked before it close and its scene
	/// loads; on its scene the player's avatars stand at full HP with their skills, its quest (its
	/// steps from its script) is the active one and the HUD opens with the skill slots.
	/// </summary>
	public void request_battle_start()
	{
		if (null == _team_setting_slot_info)
		{
			return;
		}
		scene_info _info = _team_setting_slot_info.get_scene_info();
		mgr_quest.singleton.request_quest_start(_info.info_quest_id, delegate ()
		{
			request_finish_all_panel();
			mgr_loader.singleton.request_next_scene(_info.info_id, on_battle_scene);
		});
	}

	/// <summary>
	/// The lobby's first quest (the first act's first scenario quest, the tutorial stage a new
	/// account can always enter) on dungeon ready.
	/// </summary>
	public void request_first_quest()
	{
		util_dungeon.dungeon_slot_info slot = mgr_dungeon_map.singleton.get_dungeon_act(1)._normal_act._local_map_slot_info_list[0]._scenario_slot_info;
		request_dungeon_ready(slot, get_popup_depth_normal(0));
	}

	void on_battle_scene(scene_info p_info)
	{
		foreach (obj_container con in mgr_obj.singleton.get_self_control().get_avatar_container_list_from_inven())
		{
			con.reset_hp();
			con.load_skill();
		}
		obj_quest quest = new GameObject("quest_" + p_info.info_quest_id).AddComponent<obj_quest>();
		quest.load_script(p_info.info_quest_id);
		quest.set_info(p_info.info_quest_id);
		mgr_quest.singleton._active_quest = quest;
		mgr_blackboard.singleton._save_pl_info._e_type = ui_panel_info.e_type._siege;
		request_hud();
		// The team is the enemies' foe; the player uses its skills from the slots, which show the
		// selected hero's (the first one until one is picked).
		List<obj_container> team = mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member;
		foreach (obj_container con in team)
		{
			if (null != con && !mgr_obj.singleton._lst_friend.Contains(con))
			{
				mgr_obj.singleton._lst_friend.Add(con);
			}
		}
		request_auto_skill(false);
		request_skill_slot(team.Contains(mgr_input.singleton._con_seleted) ? mgr_input.singleton._con_seleted : team[0]);
	}

	public void request_hud()
	{
		if (null != _pl_hud)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_hud", e_ui_anchor._e_center);
		any.GetComponent<ui_panel_hud>().start_panel();
	}

	public void disappear_hud()
	{
		if (null != _pl_hud)
		{
			_pl_hud.request_finish();
		}
	}

	public void request_hud_top_bg()
	{
		request_hud_bg("res_ui_base/panel/panel_hud_top_bg", e_ui_anchor._e_top);
	}

	public void request_hud_bottom_bg()
	{
		request_hud_bg("res_ui_base/panel/panel_hud_bottom_bg", e_ui_anchor._e_bottom);
	}

	void request_hud_bg(string p_path, e_ui_anchor p_anchor)
	{
		GameObject any = create_ui_by_path(p_path, p_anchor);
		any.GetComponent<ui_panel_hud_bg>().start_panel();
	}

	/// <summary>
	/// Closes the top and bottom bars; a bar that finished at once is already gone.
	/// </summary>
	public void disappear_hud_bg()
	{
		foreach (ui_panel_hud_bg bg in _lst_hud_bg)
		{
			if (null != bg)
			{
				bg.request_finish();
			}
		}
		_lst_hud_bg.Clear();
	}

	/// <summary>
	/// The HUD's panel in one corner: one a corner, kept in _lst_game_hud.
	/// </summary>
	public void request_hud_ui(e_ui_anchor p_anchor)
	{
		if (null != find_hud_ui(p_anchor))
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_hud" + p_anchor.ToString().Substring(2), p_anchor);
		ui_panel_base panel;
		if (e_ui_anchor._e_bottom_left == p_anchor)
		{
			panel = _pl_hud_bottom_left = any.GetComponent<ui_panel_hud_bottom_left>();
		}
		else if (e_ui_anchor._e_bottom_right == p_anchor)
		{
			panel = _pl_hud_bottom = any.GetComponent<ui_panel_hud_bottom>();
		}
		else if (e_ui_anchor._e_top_left == p_anchor)
		{
			panel = _pl_hud_top_left = any.GetComponent<ui_panel_hud_top_left>();
		}
		else
		{
			panel = any.GetComponent<ui_panel_base>();
		}
		_lst_game_hud.Add(panel);
		panel.start_panel();
	}

	public void disappear_hud_ui(e_ui_anchor p_anchor)
	{
		ui_panel_base panel = find_hud_ui(p_anchor);
		if (null != panel)
		{
			_lst_game_hud.Remove(panel);
			panel.request_finish();
		}
	}

	ui_panel_base find_hud_ui(e_ui_anchor p_anchor)
	{
		_lst_game_hud.RemoveAll(delegate (ui_panel_base p_pl) { return null == p_pl; });
		Transform anchor = m_ui_2d_anchor[(int)p_anchor].transform;
		return _lst_game_hud.Find(delegate (ui_panel_base p_pl) { return p_pl.transform.parent == anchor; });
	}

	/// <summary>
	/// The stage's reward so far; p_query runs when it closes.
	/// </summary>
	public void request_hud_reward(query_empty p_query)
	{
		if (null != _pl_hud_reward)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_hud_reward", e_ui_anchor._e_top);
		_pl_hud_reward = any.GetComponent<ui_panel_hud_reward>();
		_pl_hud_reward._query = p_query;
		_pl_hud_reward.start_panel();
	}

	public void disappear_hud_reward()
	{
		if (null != _pl_hud_reward)
		{
			_pl_hud_reward.request_finish();
		}
	}

	public void disappear_hud_time()
	{
		if (null != _pl_hud_time)
		{
			_pl_hud_time.request_finish();
		}
	}

	public void disappear_hud_minimap()
	{
		if (null != _pl_hud_minimap)
		{
			_pl_hud_minimap.request_finish();
		}
	}

	/// <summary>
	/// The boss's name and HP bar; the boss's damage moves the bar (obj_container.set_damage) and
	/// its death closes it.
	/// </summary>
	public void request_hud_boss(obj_container p_boss)
	{
		disappear_hud_boss();
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_hud_boss", e_ui_anchor._e_top);
		ui_panel_hud_boss panel = any.GetComponent<ui_panel_hud_boss>();
		panel.set_info(p_boss);
		panel.start_panel();
	}

	public void disappear_hud_boss()
	{
		if (null != _pl_hud_boss)
		{
			_pl_hud_boss.request_finish();
		}
	}

	/// <summary>
	/// The tutorial's pointer; the caller points it at a panel's target (set_info).
	/// </summary>
	public ui_panel_tut_click request_tut_click()
	{
		disappear_tut_click();
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_tut_click", e_ui_anchor._e_center);
		ui_panel_tut_click panel = any.GetComponent<ui_panel_tut_click>();
		panel.start_panel();
		return panel;
	}

	public void disappear_tut_click()
	{
		if (null != _pl_tut_click)
		{
			_pl_tut_click.request_finish();
			_pl_tut_click = null;
		}
	}

	/// <summary>
	/// The tutorial's text p_res_idx (table_string) for p_time seconds (0: until it is closed).
	/// </summary>
	public void request_tut_notice(int p_res_idx, float p_time)
	{
		disappear_tut_notice();
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_tut_notice", e_ui_anchor._e_center);
		ui_panel_tut_notice panel = any.GetComponent<ui_panel_tut_notice>();
		panel.message_id = p_res_idx;
		panel._finish_time = p_time;
		panel.start_panel();
	}

	public void disappear_tut_notice()
	{
		if (null != _pl_tut_notice)
		{
			_pl_tut_notice.request_finish();
			_pl_tut_notice = null;
		}
	}

	/// <summary>
	/// The balances' bar; p_query runs when it closes.
	/// </summary>
	public void request_lobby_eco_bar(query_empty p_query)
	{
		if (null != _pl_eco_bar)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_eco_bar", e_ui_anchor._e_top);
		_pl_eco_bar = any.GetComponent<ui_panel_eco_bar>();
		_pl_eco_bar._query = p_query;
		_pl_eco_bar.start_panel();
	}

	public void request_lobby_multi_list()
	{
		if (null != _pl_multi_list)
		{
			return;
		}
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_multi_list", e_ui_anchor._e_center);
		_pl_multi_list = any.GetComponent<ui_panel_multi_list>();
		_pl_multi_list.start_panel();
	}
}
