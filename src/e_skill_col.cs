/// <summary>
/// _e_col_none is 0 and _e_col_all 1; _e_max is 2 and _e_invalide is 3.
/// </summary>
public enum e_skill_col
{
	_e_col_none,

	_e_col_all,

	_e_max,

	_e_invalide
}
