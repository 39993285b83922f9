/// <summary>
/// One local map (a dungeon act at one difficulty) of table_local_map: its prefab, resource and
/// title, its hard map when it is a normal one, and its repeat and scenario quests, paired by
/// position.
/// </summary>
public class info_local_map
{
	public int info_id;
	public util_dungeon.e_dungeon_difficulty info_difficulty;
	public int info_hard_id;
	public string info_name;
	public int info_resource_id;
	public int info_title_id;
	public int[] info_repeat_quest_id_list;
	public int[] info_scenario_quest_id_list;
}
