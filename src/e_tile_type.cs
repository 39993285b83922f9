/// <summary>
/// Tile kinds valued 0 to 11 with _e_max at 12; the default is _e_battle, while _e_normal is 4.
/// </summary>
public enum e_tile_type
{
	_e_battle,

	_e_recovery_hp,

	_e_start,

	_e_end,

	_e_normal,

	_e_atk_curse,
	
	_e_def_curse,

	_e_all_curse,

	_e_aid_curse,

	_e_move,

	_e_jail,

	_e_decrease_hp,

	_e_max,

	_e_invalid
}
