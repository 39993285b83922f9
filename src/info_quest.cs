/// <summary>
/// One quest of table_quest: its form (the steps' script), the next quest and its reward.
/// </summary>
public class info_quest
{
	public int info_id;
	public int info_quest_form_idx;
	public int info_next_quest;
	public int info_reward;
}
