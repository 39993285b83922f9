/// <summary>
/// _e_time_over is 0 and _e_death 1; _e_max is 2 and _e_invalid 3.
/// </summary>
public enum e_type_result_finish
{
	_e_time_over,

	_e_death,

	_e_max,

	_e_invalid
}
