/// <summary>
/// Quest interface targets are numbered by position, from _e_pl_skill_slot at 0 to _e_pl_load at
/// 23; _e_max is 24, their count, and _e_invalid is 25.
/// </summary>
public enum e_qt_interface
{
    _e_pl_skill_slot,

    _e_pl_option,

    _e_pl_bottom_left,

    _e_pl_current,

    _e_pl_main,

    _e_pl_shop_hero,

    _e_pl_qt_result,

    _e_pl_hud,

    _e_pl_battle_msg,

    _e_pl_select_next_step,

    _e_pl_boss_ui,

    _e_pl_pvp_info,

    _e_pl_time,

    _e_pl_minimap,

    _e_pl_tut_notice,

    _e_pl_tut_arrow,

    _e_pl_tut_hud_char,

    _e_pl_tut_move_char,

    _e_pl_tut_click,

    _e_pl_block_ui,

    _e_pl_fade,

    _e_pl_view_hud,

    _e_pl_view_main,

    _e_pl_load,

    _e_max,

    _e_invalid
}
