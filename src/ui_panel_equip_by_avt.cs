/// <summary>
/// A panel class adding no members of its own to ui_panel_base.
/// </summary>
public class ui_panel_equip_by_avt : ui_panel_base
{
}
