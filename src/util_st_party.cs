/// <summary>
/// The player's parties as the server sends them.
/// </summary>
public static class util_st_party
{
	/// <summary>
	/// The arena defence party; null while the player has not joined the arena.
	/// </summary>
	public static FenteRio.st_party get_pvp_defense_pary_from_user_info(FenteRio.user_info p_user_info)
	{
		return p_user_info._st_party_list.Find(delegate (FenteRio.st_party p_party) { return FenteRio.e_mode_party_type.pvp == p_party._type; });
	}
}
