
/// <summary>
/// Reports battle status as whether mgr_quest.singleton currently has a non-null active quest.
/// </summary>
public class util_battle
{
    public util_battle()
    {
    }

    public static bool is_in_battle()
    {
        return null != mgr_quest.singleton._active_quest;
    }
}
