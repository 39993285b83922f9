/// <summary>
/// Reports its panel type as "pl_episode_popup" through both type() and the static type_name().
/// </summary>
public class ui_panel_episode_popup : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_episode_popup"; }
}
