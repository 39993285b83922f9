/*
 * Reads pvp and tpvp ranking state from the user info held by the web singleton, comparing its
 * stored expiry times with the current time and handing out its cached ranking lists.
 */
using UnityEngine;

public class util_ranking
{
	public util_ranking()
	{
		
	}
	
	public static int get_pvp_ranking()
	{
		return 0;
	}
	
	public static int get_pvp_ranking_change()
	{
		return 0;
	}
	
	public static int get_tpvp_ranking()
	{
		return 0;
	}
	
	public static int get_tpvp_ranking_change()
	{
		return 0;
	}
	
	public static bool is_current_pvp_ranking_list_expired()
	{
		System.DateTime _current_time = System.DateTime.Now;
		System.DateTime _list_expire_time = FenteRio.web.singleton._user_info._ranking_list_expire_time__pvp;
		// CompareTo at or below zero means an expiry equal to now already counts as expired.
		return _list_expire_time.CompareTo(_current_time) <= 0;
	}
	
	public static bool is_current_tpvp_ranking_list_expired()
	{
		System.DateTime _current_time = System.DateTime.Now;
		System.DateTime _list_expire_time = FenteRio.web.singleton._user_info._ranking_list_expire_time__tpvp;
		return _list_expire_time.CompareTo(_current_time) <= 0;
	}
	
	public static System.Collections.Generic.List<FenteRio.st_pvp2_rankinfo> get_ranking_info_list__pvp()
	{
		// The field's list itself is returned, so changes by callers alter the cached user info.
		return FenteRio.web.singleton._user_info._ranking_list__pvp;
	}
	public static System.Collections.Generic.List<FenteRio.st_tpvp_rankinfo> get_ranking_info_list__tpvp()
	{
		return FenteRio.web.singleton._user_info._ranking_list__tpvp;
	}
}
