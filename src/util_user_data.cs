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
}
