/// <summary>
/// none is explicitly 0 and the default, followed by pvp_reward at 1 and tpvp_reward at 2.
/// </summary>
public enum e_notice_point_type
{
    none = 0,

    pvp_reward,

    tpvp_reward
}
