/// <summary>
/// A panel class adding no members of its own to ui_panel_base.
/// </summary>
public class ui_panel_collection_item_detail : ui_panel_base
{
}
