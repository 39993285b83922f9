/// <summary>
/// Reports its panel type as "pl_combine_item" through both type() and the static type_name().
/// </summary>
public class ui_panel_combine_item : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_combine_item"; }
}
