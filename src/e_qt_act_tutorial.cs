/// <summary>
/// Eleven tutorial actions numbered 0 to 10 by position; _e_max is 11, their count, and _e_invalid
/// is 12.
/// </summary>
public enum e_qt_act_tutorial
{
    _e_tut_act_selectchar,

    _e_tut_act_selectdragtchar,

    _e_tut_act_selectclicktchar,

    _e_tut_act_dead_npc,

    _e_tut_act_pause_battle,

    _e_tut_act_clickskill,

    _e_tut_act_start,

    _e_tut_act_end,

    _e_tut_act_notdead_friend,

    _e_tut_act_use_skill,

    _e_tut_act_shake_camera,

    _e_max,

    _e_invalid
}
