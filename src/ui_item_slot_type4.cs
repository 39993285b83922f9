/// <summary>
/// An empty subclass whose behaviour comes entirely from ui_item_slot_base.
/// </summary>
public class ui_item_slot_type4 : ui_item_slot_base
{
}
