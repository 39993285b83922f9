/// <summary>
/// Message positions: _e_center at 0 is the default, _e_start is 1 and _e_end is 2.
/// </summary>
public enum e_tf_msg_pos
{
	_e_center,

	_e_start,

	_e_end
}
