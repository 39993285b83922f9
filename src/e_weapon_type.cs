/// <summary>
/// _e_none is 0, the weapons take 1 to 3, _e_max is 4 and _e_invalid 5.
/// </summary>
public enum e_weapon_type
{
    _e_none,

    _e_sword,

    _e_staff,

    _e_gun,

    _e_max,

    _e_invalid
}
