/// <summary>
/// Message button sets valued 0 to 6, with _e_none at 0 as the default.
/// </summary>
public enum e_ui_msg
{
	_e_none,

	_e_ok_cancel,

	_e_ok,

	_e_cancel,

	_e_regen,

	_e_input,

	_e_yes_no
}
