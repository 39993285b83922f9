using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The arena: its panel and history on the panel stack, the reward it hands out, the screens it
/// leads to (team setup, ranking, shop), and the pooled widgets it shows.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	/// <summary>
	/// The ranking and the arena shop come with their own screens; until then the last request
	/// is kept for them.
	/// </summary>
	public e_ranking_menu_type _ranking_menu_type;
	public string _arena_shop_type = string.Empty;

	public void request_arena()
	{
		request_panel_stack(e_ui_panel_type.arena, request_arena_inner, get_popup_depth_normal(0));
	}

	private void request_arena_inner(panel_stack_data p_panel_stack_data, bool p_back_to_current)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_arena", e_ui_anchor._e_center);
		ui_panel_arena _panel = any.GetComponent<ui_panel_arena>();
		p_panel_stack_data._panel = _panel;
		_panel.initialize__before_first_update(p_panel_stack_data);
		_panel.start_panel();
	}

	public void request_arena_history(e_game_content_type p_game_content_type)
	{
		request_panel_stack(e_ui_panel_type.arena_history, request_arena_history_inner, p_game_content_type);
	}

	private void request_arena_history_inner(panel_stack_data p_panel_stack_data, bool p_back_to_current)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_arena_history", e_ui_anchor._e_center);
		ui_panel_arena_history _panel = any.GetComponent<ui_panel_arena_history>();
		adjust_depth(any, get_popup_depth_front(10));
		p_panel_stack_data._panel = _panel;
		_panel.initialize__before_first_update(p_panel_stack_data);
		_panel.start_panel();
	}

	/// <summary>
	/// The reward received: honour, gems and gold in a message; the arena's reward mark and points
	/// follow the new state.
	/// </summary>
	public void request_arena_reward(ui_panel_arena p_panel, int p_honor, int p_jewel, int p_gold)
	{
		System.Text.StringBuilder sb = get_string_builder();
		sb.AppendFormat("{0}\n{1} {2} / CASH {3} / COIN {4}", get_coding_string.common.reward(), get_coding_string.common.quantity(), p_honor, p_jewel, p_gold);
		request_message_box(sb.ToString(), e_ui_msg._e_ok, get_popup_depth_front(20));
		p_panel.update_ui__notice();
		p_panel._label_pvp_point_value.text = util_user_cost.get_pvp_point().ToString();
	}

	/// <summary>
	/// The team screen (with "The battle") picks up the arena's defence team as the team asked for.
	/// </summary>
	public void request_setting_pvp_team()
	{
		_team_setting_slot_info = null;
		_team_setting_type = ui_panel_team_new.e_panel_team_type.set_pvp_defense_team;
		Debug.Log("team setting : " + _team_setting_type);
	}

	public void request_ranking(e_ranking_menu_type p_ranking_menu_type)
	{
		_ranking_menu_type = p_ranking_menu_type;
		Debug.Log("ranking : " + p_ranking_menu_type);
	}

	public void request_arena_shop(string p_type)
	{
		_arena_shop_type = p_type;
		Debug.Log("arena shop : " + p_type);
	}

	/// <summary>
	/// The popups kept for the panel that has come up are shown, once each.
	/// </summary>
	public void check__check_popup_data()
	{
		foreach (check_popup_data _data in _check_popup_type_list)
		{
			request_message_box(_data._msg, e_ui_msg._e_ok, get_popup_depth_front(20));
		}
		_check_popup_type_list.Clear();
	}

	public ui_button get_ui_button_close()
	{
		return Instantiate(_prefab_ui_button_close);
	}

	public ui_image_number create_ui_image_number()
	{
		return Instantiate(_prefab_ui_image_number);
	}

	/// <summary>
	/// The slots go back to their pools and the list is emptied.
	/// </summary>
	public void return_ui_avatar_slot_base_list(ref List<ui_avatar_slot_base> p_list)
	{
		foreach (ui_avatar_slot_base _slot in p_list)
		{
			return_ui_avatar_slot_type1((ui_avatar_slot_type1)_slot);
		}
		p_list.Clear();
	}
}
