/// <summary>
/// A ui_panel_base subclass with no fields or methods of its own.
/// </summary>
public class ui_panel_shop_ticket_popup : ui_panel_base
{
}
