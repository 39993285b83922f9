using System.Collections.Generic;

/// <summary>
/// The direct rewards of one reward id in table_reward: each drop type goes with the reward id (or
/// count, or coin value) at the same index.
/// </summary>
public class info_reward_group
{
	public int info_id;
	public List<int> _list_info_reward_id = new List<int>();
	public List<ZENVOVIA.e_package_drop> _list_info_drop_type = new List<ZENVOVIA.e_package_drop>();
}
