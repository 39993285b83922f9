/// <summary>
/// _e_skill is 0 and _e_item 1; _e_max at 2 counts them and _e_invalid is 3.
/// </summary>
public enum e_slot_item
{
	_e_skill,

	_e_item,

	_e_max,

	_e_invalid
}
