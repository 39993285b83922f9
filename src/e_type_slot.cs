/// <summary>
/// _e_atk is 0, _e_def 1 and _e_aid 2; _e_max is 3 and _e_invaild 4.
/// </summary>
public enum e_type_slot
{
	_e_atk,

	_e_def,

	_e_aid,

	_e_max,

	_e_invaild
}
