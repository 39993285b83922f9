/// <summary>
/// The drawn part of one reward id in table_reward: the packages (info_confirm) it draws from.
/// </summary>
public class info_reward_normal
{
	public int info_id;
	public int info_confirm;
}
