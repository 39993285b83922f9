/// <summary>
/// none is 0, pvp 1 and tpvp 2, then test1 to test3 take 3 to 5.
/// </summary>
public enum e_ranking_menu_type
{
    none,

    pvp,

    tpvp,

    test1,

    test2,

    test3
}
