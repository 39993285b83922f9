/// <summary>
/// A panel class that relies wholly on ui_panel_base's behaviour.
/// </summary>
public class ui_panel_evol_collection : ui_panel_base
{
}
