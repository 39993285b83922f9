using UnityEngine;

/// <summary>
/// The lobby's main panel and the notice of missions a reply completed.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	public void request_main()
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_main", e_ui_anchor._e_center);
		any.GetComponent<ui_panel_main>().start_panel();
	}

	public void check_notice_achieve2(FenteRio.st_mission_prog_info p_info)
	{
		if (0 < p_info._complete_idx_list.Count)
		{
			show_msg_by_string_index(e_ui_msg_type._e_notice, "msg_mission_complete", e_ui_msg._e_ok, null, null, null);
		}
	}
}
