using FenteRio;
using UnityEngine;

/// <summary>
/// The recommended server and the one the account played last; choosing one selects it.
/// </summary>
public class ui_reco_server_lst : MonoBehaviour
{
	public UILabel _lbl_reco;
	public UILabel _lbl_latest;

	private ui_panel_select_server _panel;

	public void set_info(ui_panel_select_server p_panel)
	{
		_panel = p_panel;
		_lbl_reco.text = ui_server_lst.server_text(service_info.singleton.get_recommend_st_gsg_info());
		_lbl_latest.text = ui_server_lst.server_text(service_info.singleton.get_latest_st_gsg_info());
	}

	public void on_select_reco()
	{
		ui_server_lst.select(_panel, service_info.singleton.get_recommend_st_gsg_info());
	}

	public void on_select_latest()
	{
		ui_server_lst.select(_panel, service_info.singleton.get_latest_st_gsg_info());
	}

	/// <summary>
	/// The whole list, page by page, in place of the recommendation.
	/// </summary>
	public void on_show_all()
	{
		gameObject.SetActive(false);
		_panel._ui_server_lst.gameObject.SetActive(true);
	}
}
