/// <summary>
/// Control kinds valued 0 to 2; _e_max at 3 counts them and _e_invalid is 4.
/// </summary>
public enum e_type_control
{
	_e_joystic,

	_e_board,

	_e_targeting,

	_e_max,

	_e_invalid
}
