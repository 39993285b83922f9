/// <summary>
/// Shown while the game server connects; done once the connection is up.
/// </summary>
public class ui_panel_connect_server : ui_panel_base
{
	public void on_connect_gs()
	{
		mgr_gui.singleton.complete_connect_gs();
		request_finish();
	}
}
