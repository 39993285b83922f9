/// <summary>
/// Sub scenes valued 0 to 2; _e_max at 3 counts them and _e_invalid is 4.
/// </summary>
public enum e_scene_sub
{
	_e_pvp,

	_e_collaboration,

	_e_infinite,

	_e_max,

	_e_invalid
}
