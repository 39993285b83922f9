/// <summary>
/// A panel whose on_exit only asks ui_panel_base, through request_finish, to close it.
/// </summary>
public class ui_panel_collection_detail : ui_panel_base
{
	public void on_exit()
	{
		request_finish();
	}
}
