/// <summary>
/// Grades run from _e_normal at 0 to _e_unique at 3; max is 4 and _e_invalid is 5.
/// </summary>
public enum e_obj_grade
{
	_e_normal,

	_e_magic,

	_e_rare,

	_e_unique,

    max,

	_e_invalid
}
