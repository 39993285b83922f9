using FenteRio;
using UnityEngine;

/// <summary>
/// The enter-game screen. It starts the steps before login (service info, the update check, the
/// patch, the terms, the table load), then asks for the servers' status and offers the latest or
/// recommended server, with the server list and the start button.
/// </summary>
public class ui_panel_enter_game : ui_panel_base
{
	public GameObject m_btn_start;
	public UILabel m_lbl_server;

	public override void start()
	{
		mgr_gui.singleton._pl_enter_game = this;
		if (null != m_btn_start)
		{
			m_btn_start.SetActive(false);
		}
		base.start();

		service_info.singleton.load(null);
		mgr_gui.singleton.request_checking_update();
	}

	public void on_table_loaded()
	{
		service_info.singleton.load_server_status(string.Empty);
	}

	/// <summary>
	/// The servers' status is in: the server played last, else the recommended one, is offered.
	/// </summary>
	public void on_server_status()
	{
		service_info.st_gsg_info _info = service_info.singleton.get_latest_st_gsg_info();
		if (null == _info)
		{
			_info = service_info.singleton.get_recommend_st_gsg_info();
		}
		mgr_gui.singleton._sel_gsg_info = _info;
		on_select_server();
	}

	public void on_select_server()
	{
		GameObject _go = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_select_server", e_ui_anchor._e_center);
		ui_panel_select_server _panel = _go.GetComponent<ui_panel_select_server>();
		_panel.start_panel();
		_panel.set_info();
	}

	public void set_selected_info(service_info.st_gsg_info p_info)
	{
		m_lbl_server.text = ui_server_lst.server_text(p_info);
		on_show_btn_start();
	}

	public void on_show_btn_start()
	{
		m_btn_start.SetActive(true);
	}

	/// <summary>
	/// The start button: signs in through the SNS panel.
	/// </summary>
	public void on_connect_sns()
	{
		GameObject _go = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_connect_sns", e_ui_anchor._e_center);
		if (null != _go)
		{
			_go.GetComponent<ui_panel_connect_sns>().start_panel();
		}
	}

	public override void finish()
	{
		if (mgr_gui.singleton._pl_enter_game == this)
		{
			mgr_gui.singleton._pl_enter_game = null;
		}
		base.finish();
	}
}
