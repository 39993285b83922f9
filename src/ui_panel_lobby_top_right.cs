public class ui_panel_lobby_top_right : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_lobby_top_right"; }

	/// <summary>
	/// The lobby side panel hides after its idle time.
	/// </summary>
	public void on_disappear()
	{
		gameObject.SetActive(false);
	}
}
