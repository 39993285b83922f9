/// <summary>
/// Map item kinds valued 0 to 4, and _none at 0 is the default value.
/// </summary>
public enum e_map_item
{
	_none,

	_ally,

	_enemy,

	_tower,

	_nexus
}
