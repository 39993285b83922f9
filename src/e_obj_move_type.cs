/// <summary>
/// Four movement modes valued 0 to 3; an unset value reads as _e_move.
/// </summary>
public enum e_obj_move_type
{
	_e_move,

	_e_fixed,

	_e_fixed_rot,

	_e_fixed_pos
}
