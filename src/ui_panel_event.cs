/// <summary>
/// The public event's panel, opened from the friend request.
/// </summary>
public class ui_panel_event : ui_panel_base
{
}
