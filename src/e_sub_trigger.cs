/// <summary>
/// _e_anyone at 0 is the default, then _e_friends is 1 and _e_avatar 2.
/// </summary>
public enum e_sub_trigger
{
	_e_anyone,

	_e_friends,

	_e_avatar
}
