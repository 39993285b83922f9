/// <summary>
/// Four direction sources valued 0 to 3; an unset value reads as _e_skill_pos.
/// </summary>
public enum e_skill_dir
{
	_e_skill_pos,

	_e_player_pos,

	_e_skill_dir,

	_e_player_dir
}
