/// <summary>
/// Four patch states valued 0 to 3, with _e_none at 0 as the default.
/// </summary>
public enum e_progress_patch
{
	_e_none,

	_e_skip,

	_e_local,

	_e_down
}
