using UnityEngine;

/// <summary>
/// The enter-game screen: the chosen server and the start button, shown once the steps before
/// login are done.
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
