using System.Collections.Generic;

/// <summary>
/// The player's arena defence team.
/// </summary>
public partial class obj_control
{
	private obj_avatar_team _pvp_defense_team;

	public void update_pvp_defense_team(List<obj_container> p_avatar_list)
	{
		_pvp_defense_team = new obj_avatar_team(p_avatar_list);
	}

	public obj_avatar_team get_pvp_defense_team()
	{
		return _pvp_defense_team;
	}
}
