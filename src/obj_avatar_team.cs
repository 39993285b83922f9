using System.Collections.Generic;

/// <summary>
/// A team of characters by team slot, in slot order; an empty slot holds null.
/// </summary>
public class obj_avatar_team
{
	public List<obj_container> _lst_member = new List<obj_container>();

	public obj_avatar_team()
	{
	}

	public obj_avatar_team(List<obj_container> p_avatar_list)
	{
		_lst_member.AddRange(p_avatar_list);
	}

	public int get_number_of_team_members()
	{
		return _lst_member.Count;
	}

	public obj_container get_avatar_container_from_team_slot(int p_slot)
	{
		if (p_slot < 0 || _lst_member.Count <= p_slot)
		{
			return null;
		}
		return _lst_member[p_slot];
	}

	/// <summary>
	/// The first living member, null when none.
	/// </summary>
	public obj_container get_first_member()
	{
		foreach (obj_container _con in _lst_member)
		{
			if (null != _con && !_con.is_dead())
			{
				return _con;
			}
		}
		return null;
	}
}
