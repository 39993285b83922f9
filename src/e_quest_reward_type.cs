/// <summary>
/// e_invalid is -1; e_gold is explicitly 0, followed by e_cash at 1 and e_exp at 2.
/// </summary>
public enum e_quest_reward_type
{
    e_invalid = -1,

    e_gold = 0,

    e_cash,

    e_exp
}
