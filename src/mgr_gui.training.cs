using System;
using System.Text;
using UnityEngine;

/// <summary>
/// The training area and dungeon selection: the training area (after the server's events), its
/// difficulty picker, dungeon ready, and what they share: message boxes, the common buttons and
/// the string builder.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	/// <summary>
	/// The team screen (with "The battle") picks up the dungeon and the team asked for last.
	/// </summary>
	public util_dungeon.dungeon_slot_info _team_setting_slot_info;
	public ui_panel_team_new.e_panel_team_type _team_setting_type;

	/// <summary>
	/// The events come first: the training area's modes open by them.
	/// </summary>
	public void request_training_area()
	{
		FenteRio.web.singleton.send_event_info_select_req(delegate (object[] p_parameters)
		{
			if ((bool)p_parameters[0])
			{
				request_panel_stack(e_ui_panel_type.training_area, request_training_area_inner);
			}
		});
	}

	private void request_training_area_inner(panel_stack_data p_panel_stack_data, bool p_back_to_current)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_training_area", e_ui_anchor._e_center);
		ui_panel_training_area _panel = any.GetComponent<ui_panel_training_area>();
		p_panel_stack_data._panel = _panel;
		_panel.initialize__before_first_update(p_panel_stack_data);
		_panel.start_panel();
	}

	public void request_training_area_select_difficulty(FenteRio.info_event p_info_event)
	{
		request_panel_stack(e_ui_panel_type.training_area_select_difficulty, request_training_area_select_difficulty_inner, p_info_event);
	}

	private void request_training_area_select_difficulty_inner(panel_stack_data p_panel_stack_data, bool p_back_to_current)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_training_area_select_difficulty", e_ui_anchor._e_center);
		ui_panel_training_area_select_difficulty _panel = any.GetComponent<ui_panel_training_area_select_difficulty>();
		p_panel_stack_data._panel = _panel;
		_panel.initialize__before_first_update(p_panel_stack_data);
		_panel.start_panel();
	}

	/// <summary>
	/// Dungeon ready opens over the panel it was chosen on, at p_popup_depth.
	/// </summary>
	public void request_dungeon_ready(util_dungeon.dungeon_slot_info p_dungeon_slot_info, int p_popup_depth)
	{
		request_panel_stack(e_ui_panel_type.dungeon_ready, request_dungeon_ready_inner, p_dungeon_slot_info, p_popup_depth);
	}

	private void request_dungeon_ready_inner(panel_stack_data p_panel_stack_data, bool p_back_to_current)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_dungeon_ready", e_ui_anchor._e_center);
		ui_panel_dungeon_ready _panel = any.GetComponent<ui_panel_dungeon_ready>();
		p_panel_stack_data._panel = _panel;
		_panel.initialize__before_first_update(p_panel_stack_data);
		_panel.start_panel();
	}

	public void request_team_setting(util_dungeon.dungeon_slot_info p_dungeon_slot_info, ui_panel_team_new.e_panel_team_type p_team_type)
	{
		_team_setting_slot_info = p_dungeon_slot_info;
		_team_setting_type = p_team_type;
		Debug.Log("team setting : " + p_team_type + " : quest " + p_dungeon_slot_info.get_quest_index());
	}

	public void request_team_dungeon_enter(util_dungeon.dungeon_slot_info p_dungeon_slot_info)
	{
		request_team_setting(p_dungeon_slot_info, ui_panel_team_new.e_panel_team_type.set_dungeon_team);
	}

	public void request_setting_team_pvp_offense_team(util_dungeon.dungeon_slot_info p_dungeon_slot_info)
	{
		request_team_setting(p_dungeon_slot_info, ui_panel_team_new.e_panel_team_type.set_pvp_offense_team);
	}

	public ui_button get_ui_button()
	{
		return Instantiate(_prefab_ui_button);
	}

	public ui_button get_ui_button_back()
	{
		return Instantiate(_prefab_ui_button_back);
	}

	/// <summary>
	/// A cost type's name: its text when e_coding_string has the type, else the type itself.
	/// </summary>
	public string get_str_costtype(string p_cost_type)
	{
		if (!Enum.IsDefined(typeof(ZENVOVIA.e_coding_string), p_cost_type))
		{
			return p_cost_type;
		}
		return table_coding_string.singleton.get_coding_string((ZENVOVIA.e_coding_string)Enum.Parse(typeof(ZENVOVIA.e_coding_string), p_cost_type));
	}
}
