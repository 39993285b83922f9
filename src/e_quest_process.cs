/// <summary>
/// _e_invalid is 0 here, so an unset value is invalid; the real states follow at 1 to 4 and _e_max
/// is 5.
/// </summary>
public enum e_quest_process
{
	_e_invalid,

	_e_start,

	_e_process,

	_e_complete,

	_e_reward,

	_e_max
}
