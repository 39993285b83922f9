/// <summary>
/// A panel that adds no members; all its behaviour comes from ui_panel_base.
/// </summary>
public class ui_panel_top_menu_base : ui_panel_base
{
}
