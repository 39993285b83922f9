/// <summary>
/// Explicit depths from 5 to 25 in steps of 5, then _e_max at 26 and _e_invalid at 27; no member is
/// 0.
/// </summary>
public enum e_ui_deapth
{
	_e_back = 5,

	_e_normal = 10,

	_e_over = 15,

	_e_front = 20,

	_e_top = 25,

	_e_max = 26,

	_e_invalid = 27
}
