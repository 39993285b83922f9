/// <summary>
/// Quest condition kinds are numbered by position alone, from _e_hunt at 0 through _e_view_ui_stop
/// at 84, so _e_max is 85, the count of real kinds, and _e_invalid is 86. Some worked values:
/// _e_trigger is 11, _e_act_tutorial 44 and _e_send_net_cmd 53. No member has an explicit value, so
/// inserting, removing or reordering one shifts every later number and _e_max. Any integer stored
/// in data or cast from this enum would then map to a different condition.
/// </summary>
public enum e_qt_condi
{
    _e_hunt,

    _e_dead,

    _e_talk,

    _e_gaurd,

    _e_collect,

    _e_region,

    _e_create,

    _e_check_npc,

    _e_check_time,

    _e_hunt_player,

    _e_load_scene,

    _e_trigger,

    _e_interface,

    _e_dialog,

    _e_change_state_ai,

    _e_portal,

    _e_check_child,

    _e_keep_create,

    _e_complete_create,

    _e_player_pos,

    _e_player_state_ai,

    _e_player_active,

    _e_player_move_path,

    _e_npc_move,

    _e_ui_tutorial,

    _e_cam_pos,

    _e_cam_switch,

    _e_cam_follow,

    _e_delete_avatar,

    _e_cam_force,

    _e_trigger_dir,

    _e_input_active,

    _e_calc_fov_active,

    _e_player_ui_char_info,

    _e_rim_alpha,

    _e_rim_color,

    _e_play_bgm,

    _e_play_sfx,

    _e_create_pvp,

    _e_production_cam,

    _e_create_episode,

    _e_delay_time,

    _e_open_siege,

    _e_hidden_boss_hp,

    _e_act_tutorial,

    _e_set_leader,

    _e_select_avatar,

    _e_return_pd_cam,

    _e_apply_skill,

    _e_pd_cam_pool,

    _e_next_transition,

    _e_lock_helper,

    _e_change_layer,

    _e_send_net_cmd,

    _e_check_auto_play,

    _e_boss_pd_cam,

    _e_play_ani,

    _e_move_path,

    _e_stop_game,

    _e_check_info,

    _e_game_init,

    _e_fill_skill_cost,

    _e_game_clear,

    _e_check_fill_cost,

    _e_check_use_skill,

    _e_auto_skill,

    _e_tut_next_trans,

    _e_wait_skill,

    _e_active_scene,

    _e_remove_drop_eff,

    _e_check_level_up,

    _e_visible_scene,

    _e_change_mtl,

    _e_return_active_team,

    _e_kill_avatar,

    _e_ui_dungeon_info_popup,

    _e_block,

    _e_add_buff_stage_end,

    _e_create_tvt,

    _e_check_win_tvt,

    _e_clear_tvt,

    _e_change_qt_state,

    _e_create_crusader,

    _e_cam_orbit,

    _e_view_ui_stop,

    _e_max,

    _e_invalid
}
