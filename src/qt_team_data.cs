using System.Collections.Generic;

/// <summary>
/// A team a PvP step fights: its owner and its characters in team slot order.
/// </summary>
public class qt_team_data
{
	public FenteRio.user_info _user_info;
	public List<obj_container> _lst_con = new List<obj_container>();

	public int get_team_count()
	{
		return _lst_con.Count;
	}
}
