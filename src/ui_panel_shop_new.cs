/// <summary>
/// A panel whose type() returns its static type_name "pl_shop_new"; everything else comes from
/// ui_panel_base.
/// </summary>
public class ui_panel_shop_new : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_shop_new"; }
}
