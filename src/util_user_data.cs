/// <summary>
/// The player's own data as the server last sent it.
/// </summary>
public class util_user_data
{
	/// <summary>
	/// 0 before the player's record has come.
	/// </summary>
	public static int get_current_user_level()
	{
		FenteRio.st_player _st_player = FenteRio.web.singleton._user_info._st_player;
		return null == _st_player ? 0 : _st_player._lv;
	}
}
