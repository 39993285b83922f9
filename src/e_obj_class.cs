/// <summary>
/// The three classes take 0 to 2 and _e_max 3 counts them; _e_npc to _e_mycard continue at 4 to 8,
/// so the default value is _e_knight, not _e_none.
/// </summary>
public enum e_obj_class
{
    _e_knight = 0,

    _e_magician,

    _e_assassin,

    _e_max,

    _e_npc,

    _e_system,

    _e_all,

    _e_none,

    _e_mycard
}
