/// <summary>
/// _e_move is 0 and _e_battle 1; _e_max is 2 and _e_invalid 3.
/// </summary>
public enum e_type_dice
{
	_e_move,

	_e_battle,

	_e_max,

	_e_invalid
}
