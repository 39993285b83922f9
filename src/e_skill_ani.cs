/// <summary>
/// Skill animation phases are numbered 0 to 3 in order; _e_max at 4 counts them.
/// </summary>
public enum e_skill_ani
{
    _e_ready = 0,

    _e_action,

    _e_loop,

    _e_end,

    _e_max
}
