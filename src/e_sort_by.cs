/// <summary>
/// Sort keys: none is 0, grade 1, level 2 and enchant 3; query_sort_by carries this type.
/// </summary>
public enum e_sort_by
{
    none,

    grade,

    level,

    enchant
}
