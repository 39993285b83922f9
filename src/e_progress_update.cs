/// <summary>
/// Four update states valued 0 to 3, with _e_none at 0 as the default.
/// </summary>
public enum e_progress_update
{
	_e_none,

	_e_update,

	_e_check_patch,

	_e_skip
}
