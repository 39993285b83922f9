/// <summary>
/// Hunt kinds valued 0 to 6 with _e_max at 7; _e_my_team is 3 here but 1 in e_sub_kill.
/// </summary>
public enum e_sub_hunt
{
	_e_none,

	_e_kill_target,

	_e_kill_count,

	_e_my_team,

	_e_enemy_all,

    _e_siege,

    _e_siege_my_team,

	_e_max
}
