using System.Collections.Generic;

/// <summary>
/// A friend's lobby: the friend's heroes by slot.
/// </summary>
public class ui_panel_visit_friend : ui_panel_base
{
	public Dictionary<int, obj_container> _dic_hero = new Dictionary<int, obj_container>();

	/// <summary>
	/// The heroes stand again after a close-up.
	/// </summary>
	public void resumeAni()
	{
		foreach (obj_container _con in _dic_hero.Values)
		{
			_con.play_ani(e_anim._e_stand, 0);
		}
	}

	public void set_team_shadow()
	{
		foreach (obj_container _con in _dic_hero.Values)
		{
			_con.set_shadow(true);
		}
	}
}
