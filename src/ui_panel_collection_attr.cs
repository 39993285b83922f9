/// <summary>
/// A panel class that declares nothing beyond what ui_panel_base gives.
/// </summary>
public class ui_panel_collection_attr : ui_panel_base
{
}
