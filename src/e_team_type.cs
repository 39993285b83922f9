/// <summary>
/// _e_red is 0 and _e_blue 1; _e_max at 2 counts the teams and _e_invalid is 3.
/// </summary>
public enum e_team_type
{
	_e_red,

	_e_blue,

	_e_max,

	_e_invalid
}
