/// <summary>
/// A ui_panel_base subclass with no fields or methods of its own.
/// </summary>
public class ui_panel_multi_list : ui_panel_base
{
}
