/*
 * Sends the game's HTTP requests as Unity coroutines, queues their replies and, on a later frame,
 * dispatches each reply by its pid to a matching on_*_rep handler. It also runs a chat socket
 * through WebSocketSharp. That library's callbacks run off the main thread, so they only enqueue
 * ws_result records under a lock, and Update drains them on the main thread. The HTTP path runs
 * request, then www_request, then m_web_resp_queue, then process, then route, and a per-pid
 * transaction tracker keeps one request per pid in flight. Awake creates every queue, tracker and
 * manager that the other methods use, so it must run first. The server address is chosen from an
 * enum selection, a service-wide override or a test-scene setting.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using Lidgren.Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WebSocketSharp;
using WebSocketSharp.Net;

namespace FenteRio
{
	public partial class web : MonoBehaviour
	{
		#region game logic
		/// <summary>
		/// Errors end the work here: an error reply goes only to on_packet_error, so no handler
		/// runs and the mission-progress check at the end of this method is skipped.
		/// </summary>
		public void route(packet _packet)
		{
			st_error err = _packet.get_error();
			if (err != null)
			{
				on_packet_error(_packet, err);
				return;
			}
			// A dev-command reply wraps another reply. The converter rebuilds the packet named by
			// _route_pid from the raw text. When it returns null, the wrapper's response goes to
			// on_dev_cmd_rep and routing stops. Otherwise _packet is replaced, so the switch and
			// the mission check below both see the rebuilt packet, not the wrapper.
			if (_packet._pid == "/on_dev_cmd")
			{
				packet_dev_cmd.response _rsp = ((packet_dev_cmd)_packet)._response;
				_packet = m_dev_cmd_packet_converter.convert(_rsp._route_pid, _rsp._resp_text);
				if (_packet == null)
				{
					on_dev_cmd_rep(_rsp);
					return;
				}
				Debug.Log("on_dev_cmd - route to \"" + _rsp._route_pid + "\"");
			}
			// Each case casts _packet to the class for its pid. If the packet object is of another
			// class, the cast throws InvalidCastException, so a pid string and its packet class
			// must stay paired. A new reply type needs its own case here, or it falls to default
			// and is only logged.
			switch (_packet._pid)
			{
				case "/on_login":
					{
						packet_login.response _response = ((packet_login)_packet)._response;
						on_login_rep(_response);
						break;
					}
				case "/on_logout":
					{
						packet_logout.response _response2 = ((packet_logout)_packet)._response;
						on_logout_rep(_response2);
						break;
					}
				case "/on_update_game_result":
					{
						packet_update_game_result.response _response3 = ((packet_update_game_result)_packet)._response;
						on_update_game_result_rep(_response3);
						break;
					}
				case "/on_consume_game_coin":
					{
						packet_consume_game_coin.response _response4 = ((packet_consume_game_coin)_packet)._response;
						on_consume_game_coin_rep(_response4);
						break;
					}
				case "/on_time_charge_game_coin":
					{
						packet_time_charge_game_coin.response _response5 = ((packet_time_charge_game_coin)_packet)._response;
						on_time_charge_game_coin_rep(_response5);
						break;
					}
				case "/on_select_user_info_by_account_id":
					{
						packet_select_user_info_by_account_id.response _response6 = ((packet_select_user_info_by_account_id)_packet)._response;
						on_select_user_info_by_account_id_rep(_response6);
						break;
					}
				case "/on_select_user_update_info":
					{
						packet_select_user_update_info.response _response7 = ((packet_select_user_update_info)_packet)._response;
						on_select_user_update_info_rep(_response7);
						break;
					}
				case "/on_buddy_invite":
					{
						packet_buddy_invite.response _response8 = ((packet_buddy_invite)_packet)._response;
						on_buddy_invite_rep(_response8);
						break;
					}
				case "/on_buddy_accept":
					{
						packet_buddy_accept.response _response9 = ((packet_buddy_accept)_packet)._response;
						on_buddy_accept_rep(_response9);
						break;
					}
				case "/on_buddy_delete":
					{
						packet_buddy_delete.response _response10 = ((packet_buddy_delete)_packet)._response;
						on_buddy_delete_rep(_response10);
						break;
					}
				case "/on_buddy_reject":
					{
						packet_buddy_reject.response _response11 = ((packet_buddy_reject)_packet)._response;
						on_buddy_reject_rep(_response11);
						break;
					}
				case "/on_mail_select":
					{
						packet_mail_select.response _response12 = ((packet_mail_select)_packet)._response;
						on_mail_select_rep(_response12);
						break;
					}
				case "/on_mail_recv_attached":
					{
						packet_mail_recv_attached.response _response13 = ((packet_mail_recv_attached)_packet)._response;
						on_mail_recv_attach_rep(_response13);
						break;
					}
				case "/on_gift_battery":
					{
						packet_gift_battery.response _response14 = ((packet_gift_battery)_packet)._response;
						on_gift_battery_rep(_response14);
						break;
					}
				case "/on_invite_kakao":
					{
						packet_invite_kakao.response _response15 = ((packet_invite_kakao)_packet)._response;
						on_invite_kakao_rep(_response15);
						break;
					}
				case "/on_buddy_upsert_sns":
					{
						packet_buddy_upsert_sns.response _response16 = ((packet_buddy_upsert_sns)_packet)._response;
						on_buddy_upsert_sns_rep(_response16);
						break;
					}
				case "/on_buddy_select":
					{
						packet_buddy_select.response _response17 = ((packet_buddy_select)_packet)._response;
						on_buddy_select_rep(_response17);
						break;
					}
				// Unlike its neighbours, this handler receives the whole packet rather than its
				// _response.
				case "/on_buddy_select_refresh":
					on_buddy_select_refresh_rep((packet_buddy_select_refresh)_packet);
					break;
				case "/on_buddy_select_recommended":
					{
						packet_buddy_select_recommended.response _response18 = ((packet_buddy_select_recommended)_packet)._response;
						on_buddy_select_recommended_rep(_response18);
						break;
					}
				case "/on_party_avatar_deploy":
					{
						packet_party_avatar_deploy.response _response19 = ((packet_party_avatar_deploy)_packet)._response;
						on_party_avatar_deploy_rep(_response19);
						break;
					}
				case "/on_party_avatar_move":
					{
						packet_party_avatar_move.response _response20 = ((packet_party_avatar_move)_packet)._response;
						on_party_avatar_move_rep(_response20);
						break;
					}
				case "/on_party_avatar_removal":
					{
						packet_party_avatar_removal.response _response21 = ((packet_party_avatar_removal)_packet)._response;
						on_party_avatar_removal_rep(_response21);
						break;
					}
				case "/on_party_team_change":
					{
						packet_party_team_change.response _response22 = ((packet_party_team_change)_packet)._response;
						on_party_team_change_rep(_response22);
						break;
					}
				case "/on_delegate_avatar_change":
					{
						packet_delegate_avatar_change.response _response23 = ((packet_delegate_avatar_change)_packet)._response;
						on_delegate_avatar_change_rep(_response23);
						break;
					}
				case "/on_party_avatar_recommend_deploy":
					{
						packet_party_avatar_recommend_deploy.response _response24 = ((packet_party_avatar_recommend_deploy)_packet)._response;
						on_party_avatar_recommend_deploy_rep(_response24);
						break;
					}
				case "/on_mode_party_deploy":
					{
						packet_mode_party_deploy.response _response25 = ((packet_mode_party_deploy)_packet)._response;
						on_mode_party_deploy_rep(_response25);
						break;
					}
				case "/on_quest_end":
					{
						packet_quest_end.response _response26 = ((packet_quest_end)_packet)._response;
						on_quest_end_rep(_response26);
					}
					break;
				case "/on_quest_reward_select":
					{
						packet_quest_reward_select.response _response27 = ((packet_quest_reward_select)_packet)._response;
						on_quest_reward_select_rep(_response27);
						break;
					}
				case "/on_item_equip":
					{
						packet_item_equip.response _response28 = ((packet_item_equip)_packet)._response;
						on_item_equip_rep(_response28);
						break;
					}
				case "/on_avatar_sell":
					{
						packet_avatar_sell.response _response29 = ((packet_avatar_sell)_packet)._response;
						on_avatar_sell_rep(_response29);
						break;
					}
				case "/on_item_sell":
					{
						packet_item_sell.response _response30 = ((packet_item_sell)_packet)._response;
						on_item_sell_rep(_response30);
						break;
					}
				case "/on_select_random_helper":
					{
						packet_select_random_helper.response _response31 = ((packet_select_random_helper)_packet)._response;
						on_select_random_helper_rep(_response31);
						break;
					}
				case "/on_gacha_play":
					{
						packet_gacha_play.response _response32 = ((packet_gacha_play)_packet)._response;
						on_gacha_play_rep(_response32);
						break;
					}
				case "/on_avatar_levelup":
					{
						packet_avatar_levelup.response _response33 = ((packet_avatar_levelup)_packet)._response;
						on_avatar_levelup_rep(_response33);
						break;
					}
				case "/on_avatar_transcend":
					{
						packet_avatar_transcend.response _response34 = ((packet_avatar_transcend)_packet)._response;
						on_avatar_transcend_rep(_response34);
						break;
					}
				case "/on_avatar_mix":
					{
						packet_avatar_mix.response _response35 = ((packet_avatar_mix)_packet)._response;
						on_avatar_mix_rep(_response35);
						break;
					}
				case "/on_chat_channel_guide":
					{
						packet_chat_channel_guide.response _response36 = ((packet_chat_channel_guide)_packet)._response;
						on_chat_channel_guide_rep(_response36);
						break;
					}
				case "/on_shop_info_select":
					{
						packet_shop_info_select.response _response37 = ((packet_shop_info_select)_packet)._response;
						on_shop_info_select_rep(_response37);
						break;
					}
				case "/on_shop_act":
					{
						packet_shop_act.response _response38 = ((packet_shop_act)_packet)._response;
						on_shop_act_rep(_response38);
						break;
					}
				// The handler takes no argument, so nothing in this reply's body is read.
				case "/on_delete_account":
					{
						on_delete_account_rep();
						break;
					}
				case "/on_pvp_matching":
					{
						packet_pvp_matching.response _response39 = ((packet_pvp_matching)_packet)._response;
						on_pvp_matching_rep(_response39);
						break;
					}
				case "/on_event_info_select":
					{
						packet_event_info_select.response _response40 = ((packet_event_info_select)_packet)._response;
						on_event_info_select_rep(_response40);
						break;
					}
				case "/on_mission_select":
					{
						packet_mission_select.response _response41 = ((packet_mission_select)_packet)._response;
						on_mission_select_rep(_response41);
						break;
					}
				case "/on_mission_get_reward":
					{
						packet_mission_get_reward.response _response42 = ((packet_mission_get_reward)_packet)._response;
						on_mission_get_reward_rep(_response42);
						break;
					}
				case "/on_pvp_refresh":
					{
						packet_pvp_refresh.response _response43 = ((packet_pvp_refresh)_packet)._response;
						on_pvp_refresh_rep(_response43);
						break;
					}
				case "/on_rvr_matching":
					{
						packet_rvr_matching.response _response44 = ((packet_rvr_matching)_packet)._response;
						on_rvr_matching_rep(_response44);
						break;
					}
				case "/on_rvr_attack_avatar_deploy":
					{
						packet_rvr_attack_avatar_deploy.response _response45 = ((packet_rvr_attack_avatar_deploy)_packet)._response;
						on_rvr_attack_avatar_deploy_rep(_response45);
						break;
					}
				case "/on_rvr_defence_team_deploy":
					{
						packet_rvr_defence_team_deploy.response _response46 = ((packet_rvr_defence_team_deploy)_packet)._response;
						on_rvr_defence_team_deploy_rep(_response46);
						break;
					}
				case "/on_rvr_refresh":
					{
						packet_rvr_refresh.response _response47 = ((packet_rvr_refresh)_packet)._response;
						on_rvr_refresh_rep(_response47);
						break;
					}
				case "/on_hidden_dungeon_end":
					{
						packet_hidden_dungeon_end.response _response48 = ((packet_hidden_dungeon_end)_packet)._response;
						on_hidden_dungeon_end_rep(_response48);
						break;
					}
				case "/on_hidden_dungeon_get_reward":
					{
						packet_hidden_dungeon_get_reward.response _response49 = ((packet_hidden_dungeon_get_reward)_packet)._response;
						on_hidden_dungeon_get_reward_rep(_response49);
						break;
					}
				// The pid strings in this group are shortened to "hd", while the packet classes
				// and handlers use the full hidden_dungeon name, so search by the pid string when
				// tracing one.
				case "/on_hd_enemies_info":
					{
						packet_hidden_dungeon_enemies_info.response _response50 = ((packet_hidden_dungeon_enemies_info)_packet)._response;
						on_hidden_dungeon_enemies_info_rep(_response50);
						break;
					}
				case "/on_hd_get_list":
					{
						packet_hidden_dungeon_get_list.response _response51 = ((packet_hidden_dungeon_get_list)_packet)._response;
						on_hidden_dungeon_get_list_rep(_response51);
						break;
					}
				case "/on_hd_get_detail":
					{
						packet_hidden_dungeon_get_detail.response _response52 = ((packet_hidden_dungeon_get_detail)_packet)._response;
						on_hidden_dungeon_get_detail_rep(_response52);
						break;
					}
				case "/on_buddy_visit":
					{
						packet_buddy_visit.response _response53 = ((packet_buddy_visit)_packet)._response;
						on_buddy_visit_rep(_response53);
						break;
					}
				case "/on_party_leader_select":
					{
						packet_party_leader_select.response _response54 = ((packet_party_leader_select)_packet)._response;
						on_party_leader_select_rep(_response54);
						break;
					}
				case "/on_buddy_summon":
					{
						packet_buddy_summon.response _response55 = ((packet_buddy_summon)_packet)._response;
						on_buddy_summon_rep(_response55);
						break;
					}
				case "/on_quest_start":
					{
						packet_quest_start.response _response56 = ((packet_quest_start)_packet)._response;
						on_quest_start_rep(_response56);
						break;
					}
				case "/on_buddy_summon_apply":
					{
						packet_buddy_summon_apply.response _response57 = ((packet_buddy_summon_apply)_packet)._response;
						on_buddy_summon_apply_rep(_response57);
						break;
					}
				case "/on_buddy_honor_gift":
					{
						packet_buddy_honor_gift.response _response58 = ((packet_buddy_honor_gift)_packet)._response;
						on_buddy_honor_gift_rep(_response58);
						break;
					}
				case "/on_point_shop_pd_list":
					{
						packet_point_shop_pd_list.response _response59 = ((packet_point_shop_pd_list)_packet)._response;
						on_point_shop_pd_list_rep(_response59);
						break;
					}
				case "/on_point_shop_buy":
					{
						packet_point_shop_buy.response _response60 = ((packet_point_shop_buy)_packet)._response;
						on_point_shop_buy_rep(_response60);
						break;
					}
				case "/on_lobby_refresh":
					{
						packet_lobby_refresh.response _response61 = ((packet_lobby_refresh)_packet)._response;
						on_lobby_refresh_rep(_response61);
						break;
					}
				case "/on_relogin":
					{
						packet_relogin.response _response62 = ((packet_relogin)_packet)._response;
						on_relogin_rep(_response62);
						break;
					}
				case "/on_pass_ticket_get_reward":
					{
						packet_pass_ticket_get_reward.response _response63 = ((packet_pass_ticket_get_reward)_packet)._response;
						on_pass_ticket_get_reward_rep(_response63);
						break;
					}
				case "/on_attr_bead_use":
					{
						packet_attr_bead_use.response _response64 = ((packet_attr_bead_use)_packet)._response;
						on_attr_bead_use_rep(_response64);
						break;
					}
				case "/on_party_name_change":
					{
						packet_party_name_change.response _response65 = ((packet_party_name_change)_packet)._response;
						on_party_name_change_rep(_response65);
						break;
					}
				case "/on_episode_quest_open":
					{
						packet_episode_quest_open.response _response66 = ((packet_episode_quest_open)_packet)._response;
						on_episode_quest_open_rep(_response66);
						break;
					}
				case "/on_stamina_charge":
					{
						packet_stamina_charge.response _response67 = ((packet_stamina_charge)_packet)._response;
						on_stamina_charge_rep(_response67);
						break;
					}
				case "/on_gold_exchange":
					{
						packet_gold_exchange.response _response68 = ((packet_gold_exchange)_packet)._response;
						on_gold_exchange_rep(_response68);
						break;
					}
				// The pid ends in "2" but maps to packet_avatar_enchant and on_avatar_enchant_rep.
				// The evolution case below pairs the same way.
				case "/on_avatar_enchant2":
					{
						packet_avatar_enchant.response _response69 = ((packet_avatar_enchant)_packet)._response;
						on_avatar_enchant_rep(_response69);
						break;
					}
				case "/on_avatar_evolution2":
					{
						packet_avatar_evolution.response _response70 = ((packet_avatar_evolution)_packet)._response;
						on_avatar_evolution_rep(_response70);
						break;
					}
				case "/on_item_mix":
					{
						packet_item_mix.response _response71 = ((packet_item_mix)_packet)._response;
						on_item_mix_rep(_response71);
						break;
					}
				case "/on_avatar_sock_enchant":
					{
						packet_avatar_sock_enchant.response _response72 = ((packet_avatar_sock_enchant)_packet)._response;
						on_avatar_sock_enchant_rep(_response72);
						break;
					}
				case "/on_avatar_lock":
					{
						packet_avatar_lock.response _response73 = ((packet_avatar_lock)_packet)._response;
						on_avatar_lock_rep(_response73);
						break;
					}
				case "/on_pvp2_info":
					{
						packet_pvp2_info.response _response74 = ((packet_pvp2_info)_packet)._response;
						on_pvp2_info_rep(_response74);
						break;
					}
				case "/on_pvp2_search":
					{
						packet_pvp2_search.response _response75 = ((packet_pvp2_search)_packet)._response;
						on_pvp2_search_rep(_response75);
						break;
					}
				case "/on_pvp2_start":
					{
						packet_pvp2_start.response _response76 = ((packet_pvp2_start)_packet)._response;
						on_pvp2_start_rep(_response76);
						break;
					}
				case "/on_pvp2_end":
					{
						packet_pvp2_end.response _response77 = ((packet_pvp2_end)_packet)._response;
						on_pvp2_end_rep(_response77);
						break;
					}
				case "/on_pvp2_get_reward":
					{
						packet_pvp2_get_reward.response _response78 = ((packet_pvp2_get_reward)_packet)._response;
						on_pvp2_get_reward_rep(_response78);
						break;
					}
				case "/on_pvp2_ranking":
					{
						packet_pvp2_ranking.response _response79 = ((packet_pvp2_ranking)_packet)._response;
						on_pvp2_ranking_rep(_response79);
						break;
					}
				case "/on_pvp2_ranking2":
					{
						packet_pvp2_ranking2.response _response80 = ((packet_pvp2_ranking2)_packet)._response;
						on_pvp2_ranking2_rep(_response80);
						break;
					}
				case "/on_pvp2_history":
					{
						packet_pvp2_history.response _response81 = ((packet_pvp2_history)_packet)._response;
						on_pvp2_history_rep(_response81);
						break;
					}
				case "/on_tpvp_info":
					{
						packet_tpvp_info.response _response82 = ((packet_tpvp_info)_packet)._response;
						on_tpvp_info_rep(_response82);
						break;
					}
				case "/on_tpvp_search":
					{
						packet_tpvp_search.response _response83 = ((packet_tpvp_search)_packet)._response;
						on_tpvp_search_rep(_response83);
						break;
					}
				case "/on_tpvp_start":
					{
						packet_tpvp_start.response _response84 = ((packet_tpvp_start)_packet)._response;
						on_tpvp_start_rep(_response84);
						break;
					}
				case "/on_tpvp_end":
					{
						packet_tpvp_end.response _response85 = ((packet_tpvp_end)_packet)._response;
						on_tpvp_end_rep(_response85);
						break;
					}
				case "/on_tpvp_get_reward":
					{
						packet_tpvp_get_reward.response _response86 = ((packet_tpvp_get_reward)_packet)._response;
						on_tpvp_get_reward_rep(_response86);
						break;
					}
				case "/on_tpvp_ranking":
					{
						packet_tpvp_ranking.response _response87 = ((packet_tpvp_ranking)_packet)._response;
						on_tpvp_ranking_rep(_response87);
						break;
					}
				case "/on_tpvp_history":
					{
						packet_tpvp_history.response _response88 = ((packet_tpvp_history)_packet)._response;
						on_tpvp_history_rep(_response88);
						break;
					}
				case "/on_sp_charge":
					{
						packet_sp_charge.response _response89 = ((packet_sp_charge)_packet)._response;
						on_sp_charge_rep(_response89);
						break;
					}
				case "/on_skill_lv_up":
					{
						packet_skill_lv_up.response _response90 = ((packet_skill_lv_up)_packet)._response;
						on_skill_lv_up_rep(_response90);
						break;
					}
				case "/on_crusader_get_reward":
					{
						packet_crusader_get_reward.response _response91 = ((packet_crusader_get_reward)_packet)._response;
						on_crusader_get_reward_rep(_response91);
						break;
					}
				case "/on_crusader_info_select":
					{
						packet_crusader_info_select.response _response92 = ((packet_crusader_info_select)_packet)._response;
						on_crusader_info_select_rep(_response92);
						break;
					}
				case "/on_crusader_matching":
					{
						packet_crusader_matching.response _response93 = ((packet_crusader_matching)_packet)._response;
						on_crusader_matching_rep(_response93);
						break;
					}
				case "/on_crusader_update":
					{
						packet_crusader_update.response _response94 = ((packet_crusader_update)_packet)._response;
						on_crusader_update_rep(_response94);
						break;
					}
				case "/on_idp_change":
					{
						packet_idp_change.response _response95 = ((packet_idp_change)_packet)._response;
						on_idp_change_rep(_response95);
						break;
					}
				case "/on_item_enchant":
					{
						packet_item_enchant.response _response96 = ((packet_item_enchant)_packet)._response;
						on_item_enchant_rep(_response96);
						break;
					}
				case "/on_item_evolution":
					{
						packet_item_evolution.response _response97 = ((packet_item_evolution)_packet)._response;
						on_item_evolution_rep(_response97);
						break;
					}
				// As with account deletion, the handler takes no argument and the reply body is
				// not read.
				case "/on_crusader_degrade":
					on_crusader_degrade_rep();
					break;
				case "/on_buddy_find":
					{
						packet_buddy_find.response _response98 = ((packet_buddy_find)_packet)._response;
						on_buddy_find_rep(_response98);
						break;
					}
				case "/on_attend":
					{
						packet_attend.response _response99 = ((packet_attend)_packet)._response;
						on_attend_rep(_response99);
						break;
					}
				case "/on_attend_info_select":
					{
						packet_attend_info_select.response _response100 = ((packet_attend_info_select)_packet)._response;
						on_attend_info_select_rep(_response100);
						break;
					}
				// An unknown pid is only logged. Execution still continues to the mission-progress
				// check below.
				default:
					Debug.LogError("unknown pid - " + _packet._pid);
					break;
			}
			// This check runs after any successful dispatch, including the default case. It reads
			// the mission info from the packet that was routed, which is the converted packet when
			// a dev command was unwrapped.
			if (_packet._st_mission_prog_info != null)
			{
				mgr_gui.singleton.check_notice_achieve2(_packet._st_mission_prog_info);
			}
		}
		#endregion
		#region accessor
		/// <summary>
		/// Returns the stored _token as is. cs_connect places this same value into the chat socket
		/// URL.
		/// </summary>
		public string get_token()
		{
			return _token;
		}
		public e_login_result get_login_result()
		{
			return _e_login_result;
		}
		/// <summary>
		/// Awake assigns the backing field, and request reads _aid through this property before it
		/// sends anything.
		/// </summary>
		public user_info _user_info
		{
			get
			{
				return __user_info;
			}
		}
		public db_basis_info _db_basis_info
		{
			get
			{
				return __db_basis_info;
			}
		}
		#endregion
		/// <summary>
		/// Unity ignores Application.Quit in the editor. In a built player it leads to
		/// OnApplicationQuit below, which sends the logout and closes the sockets.
		/// </summary>
		public void game_exit()
		{
			Debug.Log("game_exit()");
			Application.Quit();
		}

		/// <summary>
		/// This getter and get_server_url_type_two_1 both return m_server_url, and only type_two_2
		/// reads m_server_url2. None of the three looks at the current selection.
		/// </summary>
		public eServerURL get_server_url_type_one()
		{
			return m_server_url;
		}

		public eServerURL get_server_url_type_two_1()
		{
			return m_server_url;
		}

		public eServerURL get_server_url_type_two_2()
		{
			return m_server_url2;
		}

		/// <summary>
		/// get_server_url and get_dcs_server_url both read this selection, so set it before the
		/// first request or connect. In web test scenes, get_server_url overwrites it with
		/// m_server_url.
		/// </summary>
		public void set_selected_server_url(eServerURL p_server_url)
		{
			m_selected_server_url = p_server_url;
		}

		/// <summary>
		/// Forwards pause and resume to the coin manager together with the event scheduler. The
		/// forward is skipped whenever the user info, its coin manager or the scheduler is null.
		/// </summary>
		private void OnApplicationPause(bool _b_pause)
		{
			if (_user_info != null && _user_info._game_coin_mng != null && this.m_event_scheduler != null)
			{
				_user_info._game_coin_mng.on_application_pause(_b_pause, this.m_event_scheduler);
			}
		}

		/// <summary>
		/// The logout request is issued first. Then the chat socket is closed and after it the
		/// dungeon socket, each only if it exists. cs_disconnect sets _web_socket to null, so a
		/// second call would skip the chat close.
		/// </summary>
		private void OnApplicationQuit()
		{
			send_logout_req();
			if (_web_socket != null)
			{
				this.cs_disconnect();
			}
			if (_web_socket_dcs != null)
			{
				this.dcs_disconnect();
			}
			Debug.Log("OnApplicationQuit()");
			ga.analytics.TrackSession(false);
		}

		/// <summary>
		/// Unity calls Start after Awake, so the singletons and queues already exist here. The
		/// charge manager is initialised only outside the web test scene, and the method name is
		/// used as it stands.
		/// </summary>
		private void Start()
		{
			Debug.Log("---------------------------------------- web.start()");
			ga.analytics.SetVersion("1.0");
			if (!web_test_scene.is_web_test())
			{
				mgr_charge.singleton.Initailize();
			}
		}
		/// <summary>
		/// Each frame, process applies at most one HTTP reply and one socket result, and then the
		/// timer manager ticks. Three replies that arrive together therefore take three frames to
		/// route.
		/// </summary>
		private void Update()
		{
			process();
			if (m_timer_mng != null)
			{
				m_timer_mng.process();
			}
		}
		/// <summary>
		/// Order matters here. The timer manager must exist before the event scheduler that takes
		/// it. The converter's prototypes must be built before route can unwrap a dev command.
		/// singleton is set here, so other objects can reach this instance only after Awake. The
		/// chat and dungeon sockets get separate ws_packet_tran trackers, so their pids block
		/// independently.
		/// </summary>
		private void Awake()
		{
			_player_setting_identification = new TrackedBundleVersion();
			__db_basis_info = new db_basis_info();
			__user_info = new user_info();
			singleton = this;
			m_web_packet_tran = new web_packet_tran();
			m_ws_packet_tran = new ws_packet_tran();
			m_dcs_ws_packet_tran = new ws_packet_tran();
			m_web_resp_queue = new Queue<packet>();
			m_ws_result_queue = new Queue<ws_result>();
			m_timer_mng = new timer_mng();
			m_event_scheduler = new schedule.event_scheduler(m_timer_mng);
			m_dev_cmd_packet_converter = new dev_cmd_packet_converter();
			m_dev_cmd_packet_converter.create_packet_prototype();
			m_timer_mng.begin(false);
		}

		/// <summary>
		/// Maps a server enum to a base address. One entry has no scheme, and www_request can
		/// prepend one when service_info reports that the address carries no protocol. Any unlisted
		/// value reports an error and uses the Develop_External address.
		/// </summary>
		private string get_sever_url__inner(eServerURL p_server_url)
		{
			switch (p_server_url)
			{
				case eServerURL.ObtaNo_Internal:
					return
						"http://192.168.51.28:87";
				case eServerURL.ZenvaRa_Internal:
					return
						"http://192.168.51.25:87";
				case eServerURL.Develop_External:
					return
						"http://203.0.113.10:86";
				case eServerURL.Indonesia_Open_Server:
					return
						"game-lb.example:443";
				case eServerURL.QA_Test_Server:
					return "http://203.0.113.11:87";
				case eServerURL.Japan_Test_Server:
					return "http://203.0.113.12:87";
				case eServerURL.Indonesia_Test_Server:
					return "http://203.0.113.13:87";
				default:
					log_reporter.ReportError("m_selected_server_url is none. connect to develop_external");
					return "http://203.0.113.10:86";
			}
		}

		/// <summary>
		/// The precedence is as follows. A web test scene first forces the selection to
		/// m_server_url. A non-empty service_info address then overrides any enum. Otherwise the
		/// selection is used when it is one of the listed values, and m_server_url_default is used
		/// for any other value.
		/// </summary>
		private string get_server_url()
		{
			if (web_test_scene.is_web_test())
			{
				m_selected_server_url = m_server_url;
			}
			// The override applies only when the service address is non-empty, both as a plain
			// string and when compared as an ObscuredString.
			if (!string.IsNullOrEmpty(service_info.singleton._server_addr) && (ObscuredString)string.Empty != service_info.singleton._server_addr)
			{
				return service_info.singleton._server_addr;
			}
			switch (m_selected_server_url)
			{
				case eServerURL.ObtaNo_Internal:
				case eServerURL.ZenvaRa_Internal:
				case eServerURL.Develop_External:
				case eServerURL.QA_Test_Server:
				case eServerURL.Japan_Test_Server:
				case eServerURL.Indonesia_Open_Server:
					return get_sever_url__inner(m_selected_server_url);
				default:
					return get_sever_url__inner(m_server_url_default);
			}
		}

		private string get_dcs_server_url__inner(eServerURL p_server_url)
		{
			switch (p_server_url)
			{
				case eServerURL.ObtaNo_Internal:
					return "ws://192.168.51.18:42001";
				case eServerURL.ZenvaRa_Internal:
					return "ws://192.168.51.25:42001";
				case eServerURL.Develop_External:
					return "ws://203.0.113.10:92";
				default:
					log_reporter.ReportError("m_selected_server_url is none. connect to develop_external");
					return "ws://203.0.113.10:42001";
			}
		}

		/// <summary>
		/// Unlike get_server_url, this ignores the service_info override and the web-test setting.
		/// Only the three enum values the inner map knows pass through, and everything else goes
		/// through m_server_url_default. If that default is not one of the three, it reaches the
		/// inner fallback.
		/// </summary>
		private string get_dcs_server_url()
		{
			switch (m_selected_server_url)
			{
				case eServerURL.ObtaNo_Internal:
				case eServerURL.ZenvaRa_Internal:
				case eServerURL.Develop_External:
					return get_dcs_server_url__inner(m_selected_server_url);
				default:
					return get_dcs_server_url__inner(m_server_url_default);
			}
		}

		/// <summary>
		/// This coroutine runs on the main thread. It builds the URL, opens the pid's transaction
		/// and posts the body, then yields until the reply arrives. On success the packet is parsed
		/// here, but it is routed later by process. On failure the transaction and the pause are
		/// cleared here and the error goes to on_web_error.
		/// </summary>
		private IEnumerator www_request(packet _packet)
		{
			string _server_url = get_server_url();
			// When service_info says the address has no protocol, a protocol string chosen per pid
			// by the transaction tracker is prepended. For example, "host:port" becomes that
			// prefix followed by "host:port".
			if (!service_info.singleton._has_protocol)
			{
				_server_url = m_web_packet_tran.get_url_protocol_str(_packet._pid) + _server_url;
			}
			Debug.Log("url : " + _server_url + _packet._pid + _packet._arg);
			string _req_msg = "REQ : " + _packet._pid;
			Debug.Log(_req_msg);
			if(!web_test_scene.is_web_test())
				log_reporter.ReportLog_CurrentDepth(0, _req_msg);
			// The packet is stamped just before the send and again once the reply or error
			// arrives.
			_packet._request_time = DateTime.Now;
			m_web_packet_tran.begin_tran(_packet._pid);
			// WWW with a body sends a POST to the server address plus the pid path plus the query
			// argument. The transaction stays open until its reply is applied in process() or the
			// request fails below, and while it is open request() drops repeats of the same pid.
			WWW www = new WWW(_server_url + _packet._pid + _packet._arg, _packet.write());
			yield return www;
			_packet._response_time = DateTime.Now;
			if (www.error == null)
			{
				string _rep_laps = "RSP : " + _packet._pid + " : laps : " + _packet.process_laps + " ms";
				string www_text = www.text;
				if (_packet.is_readable(ref www_text))
				{
					DateTime _read_start = DateTime.Now;
					_packet.read(www_text);
					string _read_laps = "packet.read() : " + _packet._pid + " : laps : " + Math.Truncate((DateTime.Now - _read_start).TotalMilliseconds) + " ms";
				}
				if (!web_test_scene.is_web_test())
				    log_reporter.ReportLog_CurrentDepth(1, _rep_laps);
				// Coroutines run on Unity's main thread, so this queue needs no lock, unlike
				// m_ws_result_queue, which socket threads fill.
				m_web_resp_queue.Enqueue(_packet);
			}
			else
			{
				Debug.Log("WWW ERROR: " + www.error);
				// Ending the transaction here lets the same pid be sent again. The pause is
				// cleared before the error is shown. route never runs for this packet, so there is
				// no mission check.
				m_web_packet_tran.end_tran(_packet._pid, _packet);
				on_web_pause(_packet._pid, false);
				// A not-found reply is recognised only by "404" appearing in the error text. Every
				// other error text is passed on unchanged.
				if (www.error.Contains("404"))
				{
					on_web_error(_packet._pid, "해당요청을 처리할 수 없습니다.( Not Found Handler: " + _packet._pid + " )");
				}
				else
				{
					on_web_error(_packet._pid, www.error);
				}
			}
			yield return 0;
		}
		/// <summary>
		/// Runs once per Update on the main thread, handling at most one HTTP reply and then at
		/// most one socket result. Anything left in the queues waits for later frames.
		/// </summary>
		private void process()
		{
			if (m_web_resp_queue != null && 0 < m_web_resp_queue.Count)
			{
				packet _packet = m_web_resp_queue.Dequeue();
				if (_packet != null)
				{
					// The pid's transaction ends as its reply is applied, so a handler may send it
					// again. route runs before the pause flag is cleared. A handler can therefore
					// start a follow-up request while the screen is still marked as waiting for this pid.
					m_web_packet_tran.end_tran(_packet._pid, _packet);
					route(_packet);
					on_web_pause(_packet._pid, false);
				}
			}

			if (m_ws_result_queue != null && 0 < m_ws_result_queue.Count)
			{
				// Only this thread dequeues, so the count read above stays above 0 here.
				ws_result _ws_result;
				lock (m_ws_result_queue)
				{
					_ws_result = m_ws_result_queue.Dequeue();
				}
				if (_ws_result != null)
				{
					// Handlers receive _current_st_cs_access_info as it is when the result is
					// processed, not as it was when the event fired. After cs_disconnect that
					// value is null unless cs_connect has run since. Result strings not listed
					// here are dropped silently.
					switch (_ws_result._result)
					{
						case "on_connect":
						{
							on_chat_server_connected(_current_st_cs_access_info);
							break;
						}
						case "on_message":
							if (_ws_result._ws_packet == null)
							{
								Debug.LogError("_ws_result._ws_packet is null !!!");
								break;
							}
							on_chat_server_packet(_ws_result._ws_packet);
							break;
						// Error results carry the exception in _e, and only its Message is passed
						// on.
						case "on_error":
							on_chat_server_error(_ws_result._e.Message);
							break;
						// A close caused by the server or the network clears the access info after
						// the handler has seen it. The active close below leaves clearing it to
						// cs_disconnect.
						case "on_close":
							on_chat_server_disconnected(false, _current_st_cs_access_info);
							singleton._current_st_cs_access_info = null;
							break;
						case "on_active_close":
							on_chat_server_disconnected(true, _current_st_cs_access_info);
							break;
						// Dungeon socket results use _dcs_url, but an active close passes null in
						// its place.
						case "on_dcs_connect":
							on_dungeon_server_connected(_dcs_url);
							break;
						case "on_dcs_message":
							if (_ws_result._ws_packet == null)
							{
								Debug.LogError("_ws_result._ws_packet is null !!! - on_dcs_message");
								break;
							}
							on_dungeon_server_packet(_ws_result._ws_packet);
							break;
						case "on_dcs_error":
							on_dungeon_server_error(_ws_result._e.Message);
							break;
						case "on_dcs_close":
							on_dungeon_server_disconnected(false, _dcs_url);
							break;
						case "on_dcs_active_close":
							on_dungeon_server_disconnected(true, null);
							break;
					}
				}
			}
		}
		/// <summary>
		/// The gates run in this order: a signed-in account, a non-null packet, then no transaction
		/// already open for this pid. A request that fails any gate returns without a pause or
		/// callback, so callers get no signal that it was dropped. _user_info is read before the
		/// null-packet check.
		/// </summary>
		private void request(packet _packet)
		{
			// Requests are dropped until the sign-in has set the account id (web._account_id is this
			// same id). The check compares against the empty string only, so a null _aid is not
			// caught here.
			if (string.Empty == _user_info._aid)
			{
				Debug.Log("Login First !!!");
				return;
			}
			if (_packet == null)
			{
				Debug.Log("_packet is null");
				return;
			}
			if (m_web_packet_tran.is_blocked(_packet._pid))
			{
				return;
			}
			// The pause flag is raised before the coroutine starts. It is lowered either in
			// process after route or in the failure branch of www_request.
			on_web_pause(_packet._pid, true);
			base.StartCoroutine(www_request(_packet));
		}

		/// <summary>
		/// Builds a packet_invalid request with _test_num set to 10 and sends it through request,
		/// so the usual sign-in and blocking gates apply.
		/// </summary>
		public void send_invalid()
		{
			packet_invalid.request _request = new packet_invalid.request();
			_request._test_num = 10;
			packet_invalid _packet = new packet_invalid();
			_packet = new packet_invalid();
			_packet._request = _request;
			request(_packet);
		}

		/// <summary>
		/// The access info is stored before connecting, so the on_connect result handled later in
		/// process can pass it on. The URL carries host, port, token and channel name. Every double
		/// quote is removed and each '#' becomes %23, so a channel named "a#1" is sent as "a%231"
		/// instead of starting a URL fragment. No other characters are escaped.
		/// </summary>
		public void cs_connect(st_cs_access_info _st_cs_access_info)
		{
			_current_st_cs_access_info = _st_cs_access_info;
			string _url = string.Format("ws://{0}:{1}/access?token={2}&ch={3}", new object[]
			{
				_st_cs_access_info._host,
				_st_cs_access_info._port,
				_token,
				_st_cs_access_info._name
			}).Replace("\"", string.Empty).Replace("#","%23");
			connect(_url);
		}

		/// <summary>
		/// The four normal handlers are detached, and on_active_close is attached to OnClose. The
		/// close started here is therefore queued as "on_active_close" rather than "on_close", and
		/// errors raised during it are not reported. Removing a freshly created delegate works
		/// because delegates compare equal by target and method.
		/// </summary>
		public void cs_disconnect()
		{
			_current_st_cs_access_info = null;
			if(_web_socket != null)
			{
				_web_socket.OnOpen -= new EventHandler(this.on_connect);
				_web_socket.OnMessage -= new EventHandler<MessageEventArgs>(this.on_message);
				_web_socket.OnError -= new EventHandler<ErrorEventArgs>(this.on_error);
				_web_socket.OnClose -= new EventHandler<CloseEventArgs>(this.on_close);
				_web_socket.OnClose += new EventHandler<CloseEventArgs>(this.on_active_close);
				_web_socket.Close();
				this._web_socket = null;
			}
		}

		/// <summary>
		/// The log keeps only the part before '?', so the token is not printed. ConnectAsync
		/// returns at once, and the open is reported later through on_connect on a socket thread.
		/// </summary>
		private void connect(string url)
		{
			Debug.Log("web_socket.connect() : " + url.Split('?')[0]);
			_web_socket = new WebSocket(url, new string[0]);
			_web_socket.OnOpen += new EventHandler(on_connect);
			_web_socket.OnMessage += new EventHandler<MessageEventArgs>(on_message);
			_web_socket.OnError += new EventHandler<ErrorEventArgs>(on_error);
			_web_socket.OnClose += new EventHandler<CloseEventArgs>(on_close);
			_web_socket.ConnectAsync();
		}

		/// <summary>
		/// A PID with a send still in flight is dropped silently. _web_socket must already have
		/// been created by cs_connect, because this method does not check it for null.
		/// </summary>
		private void send(ws_packet.PID _pid, string _data)
		{
			if (m_ws_packet_tran.is_blocked(_pid.ToString()))
			{
				return;
			}
			m_ws_packet_tran.begin_tran(_pid.ToString());
			ws_packet _packet = new ws_packet();
			_packet._pid = _pid;
			_packet._data = _data;
			string _str = _packet.write();
			// SendAsync completes on a WebSocketSharp worker thread: its callback ends the
			// transaction opened just above (the tracker locks) and logs. A failed send is not
			// reported back here.
			_web_socket.SendAsync(_str, delegate (bool _b_complete)
			{
				m_ws_packet_tran.end_tran(_pid.ToString());
				if (_b_complete)
				{
					Debug.Log("web_socket : send_async() complete : " + _str);
				}
				return;
			});
		}
		/// <summary>
		/// Line breaks are removed before sending, so "hi\nall" goes out as "hiall". _msg must not
		/// be null, because Replace is called on it.
		/// </summary>
		public void send_normal_chat(string _msg)
		{
			Debug.Log("send_normal_chat :" + _msg);
			send(ws_packet.PID.NORMAL_CHAT, _msg.Replace("\n", string.Empty));
		}

		#region web socket callback
		/// <summary>
		/// Runs on a WebSocketSharp thread, so it only records the event. The lock matches the one
		/// process takes before it dequeues, and the event is handled there on the main thread.
		/// </summary>
		private void on_connect(object sender, EventArgs e)
		{
			Debug.Log("web_socket : on_connect()");
			ws_result _ws_result = new ws_result();
			_ws_result._result = "on_connect";
			lock (m_ws_result_queue)
			{
				m_ws_result_queue.Enqueue(_ws_result);
			}
		}
		#endregion

	}
}
