using System.Collections.Generic;

/// <summary>
/// The server's events (web's base data): which run now, and the trial an event's key opens.
/// </summary>
public class util_event
{
	/// <summary>
	/// The event of that type and key that runs now (server time within its start and end), or
	/// null.
	/// </summary>
	public static FenteRio.info_event get_enabled_event_info_event(string p_type, int p_key1)
	{
		foreach (FenteRio.info_event _info_event in get_enabled_event_list(p_type))
		{
			if (_info_event.info_key1 == p_key1)
			{
				return _info_event;
			}
		}
		return null;
	}

	public static List<FenteRio.info_event> get_enabled_event_list(string p_type)
	{
		List<FenteRio.info_event> _list = new List<FenteRio.info_event>();
		System.DateTime _now = FenteRio.util.server_now();
		foreach (FenteRio.info_event _info_event in FenteRio.web.singleton._db_basis_info._info_event_list)
		{
			if (p_type == _info_event.info_type && _info_event.info_start_time <= _now && _now < _info_event.info_end_time)
			{
				_list.Add(_info_event);
			}
		}
		return _list;
	}

	/// <summary>
	/// An event's key is the first scene of what it opens; the trial is that scene's medium
	/// category (0 for an unknown scene).
	/// </summary>
	public static int get_event_medium_category(int p_key1)
	{
		scene_info _scene_info = table_scene.singleton.find_info(p_key1);
		if (null == _scene_info)
		{
			return 0;
		}
		return _scene_info.info_medium_category;
	}
}
