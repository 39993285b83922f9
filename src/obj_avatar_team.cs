using System.Collections.Generic;

/// <summary>
/// A team of characters by team slot; an empty slot holds null.
/// </summary>
public class obj_avatar_team
{
	private List<obj_container> _team_slot_list = new List<obj_container>();

	public obj_avatar_team(List<obj_container> p_avatar_list)
	{
		_team_slot_list.AddRange(p_avatar_list);
	}

	public int get_number_of_team_members()
	{
		return _team_slot_list.Count;
	}

	public obj_container get_avatar_container_from_team_slot(int p_slot)
	{
		if (p_slot < 0 || _team_slot_list.Count <= p_slot)
		{
			return null;
		}
		return _team_slot_list[p_slot];
	}
}
