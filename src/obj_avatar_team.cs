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

	/// <summary>
	/// No member is left alive (an empty team too).
	/// </summary>
	public bool is_dead_all()
	{
		return null == get_first_member();
	}

	/// <summary>
	/// Every living member dies, p_killer as the last hitter.
	/// </summary>
	public void apply_dead_all(obj_container p_killer = null)
	{
		foreach (obj_container _con in _lst_member)
		{
			if (null != _con)
			{
				_con.apply_dead(p_killer);
			}
		}
	}

	/// <summary>
	/// Adds the living members to p_lst.
	/// </summary>
	public void get_team_members_no_dead(ref List<obj_container> p_lst)
	{
		foreach (obj_container _con in _lst_member)
		{
			if (null != _con && !_con.is_dead())
			{
				p_lst.Add(_con);
			}
		}
	}

	public int get_count_no_dead()
	{
		List<obj_container> _lst = new List<obj_container>();
		get_team_members_no_dead(ref _lst);
		return _lst.Count;
	}
}
