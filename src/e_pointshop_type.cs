/// <summary>
/// e_none is explicitly 0, and the two shop kinds follow at 1 and 2.
/// </summary>
public enum e_pointshop_type
{
    e_none = 0,

    e_herobattle_shop,

    e_townbattle_shop
}
