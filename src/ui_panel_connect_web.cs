/// <summary>
/// Shown while the web game server connects; then the lobby's data load.
/// </summary>
public class ui_panel_connect_web : ui_panel_base
{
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
}
