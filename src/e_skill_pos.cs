/// <summary>
/// Four position sources valued 0 to 3; an unset value reads as _e_skill_pos.
/// </summary>
public enum e_skill_pos
{
	_e_skill_pos,

	_e_owner,

	_e_owner_bone,

	_e_projectile
}
