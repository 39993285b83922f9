/// <summary>
/// The selected character's skill slots on the HUD.
/// </summary>
public class ui_panel_skill_slot : ui_panel_base
{
	public obj_container _con;	// whose skills the slots show
}
