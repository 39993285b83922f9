/// <summary>
/// _e_invalid_type is -1, _e_knight 0 and _e_wizard 1, then the values jump to _e_npc at 100.
/// </summary>
public enum e_type_class
{
	_e_invalid_type = -1,

	_e_knight,

	_e_wizard,

	_e_npc = 100
}
