/// <summary>
/// A panel that adds no members; all its behaviour comes from ui_panel_base.
/// </summary>
public class ui_panel_set_episode : ui_panel_base
{
}
