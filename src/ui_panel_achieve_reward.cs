/// <summary>
/// A panel class adding no members of its own to ui_panel_base.
/// </summary>
public class ui_panel_achieve_reward : ui_panel_base
{
}
