/// <summary>
/// Three layer kinds: _e_char is 0, _e_enemy 1 and _e_movable 2.
/// </summary>
public enum e_sub_layer
{
	_e_char,

	_e_enemy,

	_e_movable
}
