/// <summary>
/// The tutorial's guide character over the HUD.
/// </summary>
public class ui_panel_tut_hud_char : ui_panel_base
{
}
