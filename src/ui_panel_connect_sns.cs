using UnityEngine;

/// <summary>
/// Signs the player in through the SNS, then hands the account to the web game server's login.
/// </summary>
public class ui_panel_connect_sns : ui_panel_base
{
	public override void start()
	{
		mgr_gui.singleton._pl_connect_sns = this;
		base.start();
		FenteRio.web.singleton._account_id = sns_sign_in.sign_in();
		mgr_wrap_native.singleton.on_community_msg(sns_sign_in.login_message());
		GameObject _go = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_connect_web", e_ui_anchor._e_center);
		_go.GetComponent<ui_panel_connect_web>().start_panel();
		request_finish();
	}

	public override void finish()
	{
		if (mgr_gui.singleton._pl_connect_sns == this)
		{
			mgr_gui.singleton._pl_connect_sns = null;
		}
		base.finish();
	}
}
