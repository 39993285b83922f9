/// <summary>
/// A panel class that relies wholly on ui_panel_base's behaviour.
/// </summary>
public class ui_panel_collection_item_equip_popup : ui_panel_base
{
}
