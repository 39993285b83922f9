using System.Collections.Generic;

/// <summary>
/// The player's arena defence team, and the teams of a team-against-team battle by index.
/// </summary>
public partial class obj_control
{
	private obj_avatar_team _pvp_defense_team;
	public List<obj_avatar_team> _lst_team_pvp = new List<obj_avatar_team>();

	public void update_pvp_defense_team(List<obj_container> p_avatar_list)
	{
		_pvp_defense_team = new obj_avatar_team(p_avatar_list);
	}

	public obj_avatar_team get_pvp_defense_team()
	{
		return _pvp_defense_team;
	}

	public obj_avatar_team get_team_pvp_by_idx(int p_idx)
	{
		return p_idx < 0 || _lst_team_pvp.Count <= p_idx ? null : _lst_team_pvp[p_idx];
	}

	/// <summary>
	/// The pvp team p_idx becomes the active team (none: it stays).
	/// </summary>
	public void set_pvp_team_change(int p_idx)
	{
		obj_avatar_team _team = get_team_pvp_by_idx(p_idx);
		if (null != _team)
		{
			_active_team = _team;
		}
	}

	public int get_pvp_team_member_count(int p_idx)
	{
		obj_avatar_team _team = get_team_pvp_by_idx(p_idx);
		if (null == _team)
		{
			return 0;
		}
		int _count = 0;
		foreach (obj_container _con in _team._lst_member)
		{
			if (null != _con)
			{
				++_count;
			}
		}
		return _count;
	}

	/// <summary>
	/// The pvp team p_idx leaves the field: its characters hide and the team is emptied.
	/// </summary>
	public void clear_team_pvp_by_idx(int p_idx)
	{
		obj_avatar_team _team = get_team_pvp_by_idx(p_idx);
		if (null == _team)
		{
			return;
		}
		foreach (obj_container _con in _team._lst_member)
		{
			if (null != _con)
			{
				_con.set_active(false);
			}
		}
		_team._lst_member.Clear();
	}
}
