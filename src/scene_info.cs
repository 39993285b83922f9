/// <summary>
/// One scene of table_scene: the quest played there, its kind (large category) and the map or
/// trial it belongs to (medium category), its monsters, its reward and its name.
/// </summary>
public class scene_info
{
	public int info_id;
	public int info_quest_id;
	public ZENVOVIA.e_quest_type info_large_category;
	public int info_medium_category;
	public int info_mon_group_id;
	public int info_reward;
	public int info_name_id;
	public int _episode_id;
}
