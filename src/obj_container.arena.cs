/// <summary>
/// A character's stats made again before they are read (the arena's team power).
/// </summary>
public partial class obj_container
{
	/// <summary>
	/// The result stats again from the level, enchant step and weapon; outside a battle no buff is on.
	/// </summary>
	public void rebuild_buff()
	{
		_stat.calc(get_info_avatar(), _char._lvl_char, _char.get_enchant(), null == _equip_weapon ? null : _equip_weapon.get_info_item());
	}
}
