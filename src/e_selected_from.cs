/// <summary>
/// none is explicitly 0, then five sources run from ui_avatar_info at 1 to weapon_enchant at 5.
/// </summary>
public enum e_selected_from
{
    none = 0,

    ui_avatar_info,

    equip_item,

    avatar_growup,

    avatar_insert_energy,

    weapon_enchant
}
