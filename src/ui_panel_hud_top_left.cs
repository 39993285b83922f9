/// <summary>
/// Reports its panel type as "pl_hud_top_left" through both type() and the static type_name().
/// </summary>
public class ui_panel_hud_top_left : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_hud_top_left"; }
}
