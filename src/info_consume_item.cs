/// <summary>
/// One consumable of table_consume_item (an enchant material among them): its looks, the avatar
/// level it needs, and the stats it gives.
/// </summary>
public class info_consume_item
{
	public int info_id;
	public int info_name_id;
	public ZENVOVIA.e_consume_item_grade info_grade;
	public int info_level;
	public int info_atlas;
	public string info_icon = string.Empty;
	public int info_HP;
	public int info_ATK;
	public int info_PHY_DEF;
	public int info_MAG_DEF;
	public int info_RECOVERY_HP;
	public int info_critical_damage;
	public int info_critical_rate;
	public int info_dodge_rate;
	public int info_hit_rate;
	public float info_atk_speed_rate;

	public string get_name()
	{
		return table_string.singleton.get_string_by_key(info_name_id);
	}
}
