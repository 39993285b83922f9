public class ui_panel_lobby_bottom_right : ui_panel_base
{
	/// <summary>
	/// The lobby side panel hides after its idle time.
	/// </summary>
	public void on_disappear()
	{
		gameObject.SetActive(false);
	}
}
