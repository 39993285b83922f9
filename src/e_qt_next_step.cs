/// <summary>
/// Sixteen next-step values numbered 0 to 15 by position: _e_none at 0 is the default and
/// _e_none_for_result is 15. There is no sentinel member.
/// </summary>
public enum e_qt_next_step
{
    _e_none,

    _e_home,

    _e_next_scenario,

    _e_replay,

    _e_pre_dungeon,

    _e_next_dungeon,

    _e_select_dungeon,

    _e_save_info,

    _e_adventure,

    _e_siege,

    _e_hidden,

    _e_reward,

    _e_scenario_retry_success,

    _e_scenario_retry_fail,

    _e_scenario_not_remove_pre_process,

    _e_none_for_result
}
