// Declaration of the first-commit class in ui_panel_nicname.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when ui_panel_nicname.cs comes in.
public class ui_panel_nicname : ui_panel_base
{
	public void _query_result(string p_nick, string p_error)
	{
		request_finish();
	}
}
