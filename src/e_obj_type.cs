/// <summary>
/// Object kinds are _e_player 0, _e_npc 1 and _e_projectile 2, with no sentinel member.
/// </summary>
public enum e_obj_type
{
	_e_player,

	_e_npc,

	_e_projectile
}
