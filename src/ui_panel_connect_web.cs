/// <summary>
/// Shown while the web game server connects: it sends the login and waits for its result (a new
/// account registers a nickname first); then the lobby's data load.
/// </summary>
public class ui_panel_connect_web : ui_panel_base
{
	public override void start()
	{
		mgr_gui.singleton._pl_connect_web = this;
		base.start();
		FenteRio.web.singleton.send_login_req(string.Empty);
	}

	public void on_connect_gs()
	{
		mgr_gui.singleton.complete_connect_gs();
		request_finish();
	}

	public void set_base_data()
	{
		mgr_gui.singleton.request_load();
		request_finish();
	}

	public override void finish()
	{
		if (mgr_gui.singleton._pl_connect_web == this)
		{
			mgr_gui.singleton._pl_connect_web = null;
		}
		base.finish();
	}
}
