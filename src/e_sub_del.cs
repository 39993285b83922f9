/// <summary>
/// _e_friend is 0, _e_enemy 1 and _e_all 2, with _e_max at 3 and no none member.
/// </summary>
public enum e_sub_del
{
	_e_friend,

	_e_enemy,

	_e_all,

	_e_max
}
