/// <summary>
/// Shop kinds run from e_none at 0 to e_tpvp_shop at 6, and e_max is 7.
/// </summary>
public enum e_newshop_type
{
    e_none,

    e_bar_shop,

    e_normal_shop,

    e_bless_shop,

    e_arena_shop,

    e_crusader_shop,

    e_tpvp_shop,

    e_max
}
