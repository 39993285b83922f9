/// <summary>
/// Five dummy parts valued 0 to 4, from _e_helmet to _e_w_left.
/// </summary>
public enum e_type_dummy_parts
{
	_e_helmet,

	_e_face,

	_e_body,

	_e_w_right,

	_e_w_left
}
