/// <summary>
/// One episode group (package) of table_episode: the consume item its episodes cost.
/// </summary>
public class info_episode_group
{
	public int info_id;
	public int info_value_consume;
}
