/// <summary>
/// ascending is explicitly 0, so an unset value reads as ascending; descending is 1.
/// </summary>
public enum e_sort_order
{
    ascending = 0,
    descending
}
