/// <summary>
/// A ui_panel_base subclass with no fields or methods of its own.
/// </summary>
public class ui_panel_tut_move_char : ui_panel_base
{
}
