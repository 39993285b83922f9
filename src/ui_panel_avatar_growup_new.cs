/// <summary>
/// Reports its panel type as "pl_avatar_growup_new" through both type() and the static type_name().
/// </summary>
public class ui_panel_avatar_growup_new : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_avatar_growup_new"; }
}
