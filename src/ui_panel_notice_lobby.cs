/// <summary>
/// A ui_panel_base subclass that declares no members, so it behaves as its base.
/// </summary>
public class ui_panel_notice_lobby : ui_panel_base
{
}
