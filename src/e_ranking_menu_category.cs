/// <summary>
/// none is 0 and the default; arena is 1 and power is 2.
/// </summary>
public enum e_ranking_menu_category
{
    none,

    arena,

    power
}
