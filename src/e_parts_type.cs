/// <summary>
/// Equipment slots run from _e_head at 0 to _e_accessary at 6; _e_max 7 counts them and _e_invalid
/// is 8.
/// </summary>
public enum e_parts_type
{
    _e_head = 0,

    _e_torso,

    _e_hands,

    _e_legs,

    _e_feet,

    _e_weapon,

    _e_accessary,

    _e_max,

    _e_invalid
}
