/// <summary>
/// A panel that adds nothing to ui_panel_base; everything it does is inherited.
/// </summary>
public class ui_panel_shop_cash : ui_panel_base
{
}
