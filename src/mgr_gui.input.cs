using UnityEngine;

/// <summary>
/// What the player's input opens and releases: the lobby hero's close-up info, the lobby's main
/// UI around it, and the battle's select-all of the team.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	/// <summary>
	/// The team is selected as one (its marks on): a ground tap then moves it in formation.
	/// </summary>
	public bool _b_select_all;

	public void request_lobbyhero_info(obj_container p_con)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_lobbyhero_info", e_ui_anchor._e_center);
		_pl_lobbyhero_info = any.GetComponent<ui_panel_lobbyhero_info>();
		_pl_lobbyhero_info._obj_container = p_con;
		_pl_lobbyhero_info._resultcode = (ulong)p_con._char._id_avatar;
		_pl_lobbyhero_info.start_panel();
	}

	public void set_active_lobby_main_ui(bool p_active)
	{
		set_active_lobby_main(p_active);
		set_active_lobby_main_obj(p_active);
	}

	/// <summary>
	/// The HUD's select-all: every living member of the active team.
	/// </summary>
	public void request_select_all()
	{
		mgr_input.singleton.clear_lst_select_all();
		foreach (obj_container _con in mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member)
		{
			if (!_con.is_dead())
			{
				mgr_input.singleton.add_con_to_lst_select_all(_con);
			}
		}
		_b_select_all = true;
	}

	public void request_release_select_all()
	{
		mgr_input.singleton.active_select_all_mark(false);
		_b_select_all = false;
	}
}
