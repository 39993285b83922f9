/// <summary>
/// A panel class that relies wholly on ui_panel_base's behaviour.
/// </summary>
public class ui_panel_change_lang : ui_panel_base
{
}
