/// <summary>
/// Adds no members, so it behaves exactly like ui_panel_top_menu_base.
/// </summary>
public class ui_panel_top_menu_left : ui_panel_top_menu_base
{
}
