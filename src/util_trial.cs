/// <summary>
/// The training area's trials: a trial (a medium category of scenes) is open while a
/// TRIAL_OPEN_QUEST event for it runs.
/// </summary>
public class util_trial
{
	public static bool is_opened(scene_info p_scene_info)
	{
		foreach (FenteRio.info_event _info_event in util_event.get_enabled_event_list("TRIAL_OPEN_QUEST"))
		{
			if (util_event.get_event_medium_category((int)_info_event.info_key1) == p_scene_info.info_medium_category)
			{
				return true;
			}
		}
		return false;
	}
}
