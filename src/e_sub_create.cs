/// <summary>
/// _e_tbl_enemy is 0 and _e_tbl_avatar 1; _e_max at 2 counts them.
/// </summary>
public enum e_sub_create
{
	_e_tbl_enemy,

	_e_tbl_avatar,

	_e_max
}
