/// <summary>
/// Six modes valued 0 to 5, where each e_team_ mode sits 3 above the mode it prefixes; e_invalid is
/// 6.
/// </summary>
public enum e_zone_mode
{
	e_time_attack,

	e_catch_flag,

	e_death_match,

	e_team_time_attack,

	e_team_catch_flag,

	e_team_death_match,

	e_invalid
}
