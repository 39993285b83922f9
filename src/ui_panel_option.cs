/// <summary>
/// A panel that adds no members; all its behaviour comes from ui_panel_base.
/// </summary>
public class ui_panel_option : ui_panel_base
{
}
