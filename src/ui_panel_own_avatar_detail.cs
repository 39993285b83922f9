/// <summary>
/// The owned avatar list with each avatar's weapon and enchant materials: the same list as
/// ui_panel_own_avatar, its slots the detailed ones.
/// </summary>
public class ui_panel_own_avatar_detail : ui_panel_own_avatar
{
}
