/// <summary>
/// One episode of table_episode: its quest and the package (episode group) it belongs to.
/// </summary>
public class info_episode
{
	public int info_id;
	public int info_quest_id;
	public int info_package_id;
}
