using System.Collections.Generic;

/// <summary>
/// A team of the player's characters, in slot order.
/// </summary>
public class obj_avatar_team
{
	public List<obj_container> _lst_member = new List<obj_container>();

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
