/// <summary>
/// Four events valued 0 to 3; _max at 4 counts them and _invalid is 5.
/// </summary>
public enum e_post_load_event
{
	_log_in,

	_log_out,

	_withdraw,

	_guest_logout,

	_max,

	_invalid

}
