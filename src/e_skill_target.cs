/// <summary>
/// Targets run from _e_none at 0 to _e_party at 3; _e_max is 4 and _e_invalid 5.
/// </summary>
public enum e_skill_target
{
	_e_none,

	_e_self,

	_e_enemy,

	_e_party,

	_e_max,

	_e_invalid
}
