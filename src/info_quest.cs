using System.Collections.Generic;

/// <summary>
/// One quest of table_quest: its scene and kind, the quest it needs cleared first, the level it
/// needs, and its entry cost (stamina, then a count of the consume item info_value_consume).
/// </summary>
public class info_quest
{
	public int info_id;
	public int info_scene_id;
	public ZENVOVIA.e_quest_type info_quest_type;
	public int info_request_quest;
	public int info_able_level;
	public int info_value;
	public int info_value2;
	public int info_value_consume;
	public int info_quest_form_idx;
	public int info_next_quest;
	public int info_reward;
	public List<ZENVOVIA.buff_target> _lst_target = new List<ZENVOVIA.buff_target>();	// the buffs the quest gives its sides (at the stage's end)
}
