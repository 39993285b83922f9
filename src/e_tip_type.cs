/// <summary>
/// Tip kinds valued 0 to 2; _e_max at 3 counts them and _e_invalid is 4.
/// </summary>
public enum e_tip_type
{
	_e_loading,

	_e_room_name,

	_e_update_ver,

	_e_max,

	_e_invalid
}
