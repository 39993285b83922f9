/// <summary>
/// Values run from _e_none at 0 to _e_all at 3 with _e_max at 4; the numbers differ from the same
/// names in e_sub_hunt.
/// </summary>
public enum e_sub_kill
{
	_e_none,

	_e_my_team,

	_e_enemy_all,

	_e_all,

	_e_max
}
