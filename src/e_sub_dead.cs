/// <summary>
/// _e_none is 0, _e_self 1 and _e_target 2, with _e_max at 3.
/// </summary>
public enum e_sub_dead
{
	_e_none,

	_e_self,

	_e_target,

	_e_max
}
