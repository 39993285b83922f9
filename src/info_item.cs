/// <summary>
/// One item of table_item: its slot, looks, and the stats it adds to the avatar wearing it.
/// </summary>
public class info_item
{
	public int info_id;
	public int info_name_id;
	public int info_grade;
	public ZENVOVIA.e_item_equip info_equip_type;
	public ZENVOVIA.e_weapon info_weapon_type;
	public int info_atlas;
	public string info_icon = string.Empty;
	public int info_HP;
	public int info_ATK;
	public int info_PHY_DEF;
	public int info_MAG_DEF;
	public int info_critical_damage;
	public int info_critical_rate;
	public int info_dodge_rate;

	public string get_name()
	{
		return table_string.singleton.get_string_by_key(info_name_id);
	}
}
