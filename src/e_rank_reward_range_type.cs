/// <summary>
/// e_rank is 0 and e_percent is 1, with e_invalid at 2 after them.
/// </summary>
public enum e_rank_reward_range_type
{
    e_rank,

    e_percent,

    e_invalid
}
