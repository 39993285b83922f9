/// <summary>
/// The tutorial's arrow at one UI target.
/// </summary>
public class ui_panel_tut_arrow : ui_panel_base
{
	public int _code;	// the UI target's index
}
