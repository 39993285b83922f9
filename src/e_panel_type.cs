/// <summary>
/// UI panels are identified by position alone: _e_main is 0 and each member adds one, up to
/// _e_roll_dice at 73, so _e_max is 74, the number of panels, and _e_invalid is 75. For example,
/// _e_hud is 13 and _e_shop is 30. Inserting or reordering a member renumbers every later one,
/// _e_max included, so any stored or cast integer would then name another panel.
/// </summary>
public enum e_panel_type
{
    _e_main,

    _e_equip_explain,

    _e_sel_world,

    _e_stage_mission,

    _e_skill,

    _e_inven,

    _e_inven_game,

    _e_multi_list,

    _e_room,

    _e_create_room,

    _e_create_room_pvp,

    _e_joystic,

    _e_msg,

    _e_hud,

    _e_hud_option,

    _e_hud_stage_msg,

    _e_hud_event_msg,

    _e_hud_event_msg_down,

    _e_hud_boss,

    _e_game,

    _e_bg_1,

    _e_mail,

    _e_mail_friend,

    _e_mail_read,

    _e_mail_write,

    _e_mail_inven,

    _e_mail_inven_exp,

    _e_buddy,

    _e_buddy_visit,

    _e_buddy_sel_char,

    _e_shop,

    _e_shop_explain,

    _e_shop_cash,

    _e_shop_gold,

    _e_pvp,

    _e_set_socket,

    _e_result,

    _e_inforce_start,

    _e_inforce_ing,

    _e_inforce_comp,

    _e_quest,

    _e_rank,

    _e_blood,

    _e_bonus,

    _e_get_item,

    _e_stage_msg,

    _e_infinite,

    _e_hud_infinite,

    _e_item_selecting,

    _e_item_select_comp,

    _e_buff,

    _e_nicname,

    _e_option,

    _e_kakao_rank,

    _e_invite_event,

    _e_tems_of_use,

    _e_shop_stamina,

    _e_rank_up,

    _e_helper,

    _e_logo_title,

    _e_title,

    _e_loading,

    _e_list_server,

    _e_pvp_result_in,

    _e_pvp_result_team,

    _e_pvp_rank_total,

    _e_roulette,

    _e_roulette_result,

    _e_loader_msg,

    _e_damage,

    _e_exp,

    _e_gold,

    _e_npc_marker,

    _e_roll_dice,

    _e_max,

    _e_invalid
}
