/*
 * Declares two plain data structs and the delegate types that serve as callback signatures. Every
 * delegate returns nothing and takes zero to four arguments, such as enum values, packet response
 * objects, game objects or primitives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using FenteRio;

/// <summary>
/// Being a struct, it is copied whole on assignment and when passed as a parameter, so changes made
/// through a copy never reach the original; a default instance holds zeros and null strings.
/// </summary>
public struct st_item_info
{
	public int _itemcode;
	public string _name;
	public string _apply_stat;
	public string _apply_type;
	public int _apply_value;
	public int _apply_time;
	public int _res_code;
};

/// <summary>
/// Also a struct, so a default instance has null strings and _b_auto_access set to false.
/// </summary>
public struct st_prefs_account
{
	public string _access_address;
	public string _id;
	public string _pwd;
	public bool _b_auto_access;
}

/// <summary>
/// An unassigned field of any of these delegate types is null, and invoking it then throws
/// NullReferenceException, while += chains several handlers on one instance.
/// </summary>
public delegate void query_battle( e_battle_result p_e_type);
public delegate void query_enter(qt_trigger p_tri, obj_container p_con);
public delegate void query_evt_move(e_event_move p_evt, obj_tile p_target, int _count);
public delegate void query_structure(e_construction_type p_e_type, obj_tile p_tile);
public delegate void query_arrive(e_event_move p_evt, Vector3 p_v_target);
public delegate void query_arrive_with_con(obj_container p_con, e_event_move p_evt, Vector3 p_v_target);
public delegate void query_buy_weapon(e_buy_weapon_type p_e_type);
public delegate void query_recruit(e_recruit_type p_e_type);
public delegate void query_check_target(trigger_skill p_skill, ZENVOVIA.buff_target p_buff);
public delegate void query_matching(FenteRio.user_info p_user_info);
/// <summary>
/// It has the same parameter list as query_matching yet is a distinct type, so an instance of one
/// cannot be assigned to a variable of the other without wrapping.
/// </summary>
public delegate void query_pvp_matching(FenteRio.user_info p_user_info);
public delegate void query_quest_end(packet_quest_end.response _resp);
/// <summary>
/// The arguments travel untyped in a single array with no params keyword, so the caller builds the
/// array and both sides must agree on its length, order and element types.
/// </summary>
public delegate void query_parameters(object[] p_parameters);
public delegate void query_async_load(UnityEngine.Object p_obj);
public delegate void query_p1_bool(bool p_value);
public delegate void query_p1_int(int p_value);
public delegate void query_p1_vec3(Vector3 p_value);
public delegate void query_p1_vec2(Vector2 p_value);
public delegate void query_scene(scene_info _info);
public delegate void query_update_game_result(packet_update_game_result.response _resp);
public delegate void query_dgs_condi(dgs_condi p_condi);
public delegate void query_dgs_condi_qt(dgs_condi p_condi, qt_condi p_qt_condi);
public delegate void query_dgs_load( dgs_checker p_checker );
public delegate void query_buff(obj_buff p_buff, obj_container p_owner);
/// <summary>
/// It differs from query_buff only in taking info_buff instead of obj_buff.
/// </summary>
public delegate void query_buff_(info_buff p_buff, obj_container p_owner);
public delegate void query_skill(obj_container p_con, int p_skill);
public delegate void query_string(string p_val);
public delegate void query_gacha_play_rep(packet_gacha_play.response _resp);
public delegate void query_hidden_quest(List<object> p_list);
public delegate void query_hidden_quest_end(packet_hidden_dungeon_end.response _resp);
public delegate void query_request_panel_inner( mgr_gui.panel_stack_data p_panel_stack_data, bool p_back_to_current);
public delegate void query_quest_rw_select(packet_quest_reward_select.response _resp);
public delegate void query_sel_dir(qt_trigger_dir p_tri);
public delegate void query_unit_init(GameObject p_root, GameObject p_obj, int idx, int code);
public delegate void query_sort_by(e_sort_by p_sort_by);
public delegate void query_sort_order(e_sort_order p_sort_order);
public delegate void query_zoom(bool p_zoom_in);
public delegate void query_ui(ui_panel_base p_ui);
public delegate void query_empty();
