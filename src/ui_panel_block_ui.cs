/// <summary>
/// A panel class adding no members of its own to ui_panel_base.
/// </summary>
public class ui_panel_block_ui : ui_panel_base
{
}
