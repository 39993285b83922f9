/// <summary>
/// _e_action is explicitly 0 and the default, and _e_ready_action is 1.
/// </summary>
public enum e_skill_state
{
    _e_action = 0,

    _e_ready_action
}
