/// <summary>
/// Reports its panel type as "pl_equip_by_item" through both type() and the static type_name().
/// </summary>
public class ui_panel_equip_by_item : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_equip_by_item"; }
}
