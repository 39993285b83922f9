/// <summary>
/// _e_gui is 0 and _e_map 1; _e_max at 2 counts them and _e_invalid is 3.
/// </summary>
public enum e_scene_type
{
	_e_gui,

	_e_map,

	_e_max,

	_e_invalid
}
