public class ui_panel_lobby_bottom_left : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_lobby_bottom_left"; }

	/// <summary>
	/// The lobby side panel hides after its idle time.
	/// </summary>
	public void on_disappear()
	{
		gameObject.SetActive(false);
	}
}
