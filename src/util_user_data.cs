using FenteRio;

/// <summary>
/// The player's own data as the game shows it.
/// </summary>
public static class util_user_data
{
	/// <summary>
	/// A snapshot of the player's data, so a change can be told by comparing two.
	/// </summary>
	public class user_data
	{
		public int _level;
	}

	/// <summary>
	/// The player's data now; level 0 before the server has sent the player.
	/// </summary>
	public static void get_current_user_data(ref user_data p_data)
	{
		p_data._level = get_current_user_level();
	}

	/// <summary>
	/// 0 before the player's record has come.
	/// </summary>
	public static int get_current_user_level()
	{
		st_player _st_player = web.singleton._user_info._st_player;
		return null == _st_player ? 0 : _st_player._lv;
	}

	/// <summary>
	/// Joined once the player has set an arena defence team.
	/// </summary>
	public static bool is_joined_to_pvp()
	{
		st_party _st_party = util_st_party.get_pvp_defense_pary_from_user_info(web.singleton._user_info);
		return null != _st_party && 0 < _st_party._avatar_id_list.Count;
	}

	/// <summary>
	/// The arena reward can be claimed once its time (sent by the server) has come.
	/// </summary>
	public static bool is_enable_to_get_pvp_reward()
	{
		System.DateTime _reward_tm = web.singleton._user_info._st_pvp2_info._reward_tm;
		return util.unix_sec_to_date(0) < _reward_tm && _reward_tm <= util.server_now();
	}
}
