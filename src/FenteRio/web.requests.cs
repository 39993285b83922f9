/*
 * Lets callers start requests and handles each parsed reply. Each request builds a packet, fills
 * its request fields and hands it to request() with an optional callback, stored under the
 * packet's pid. Most handlers only call apply_rep with a pid string; apply_rep merges the reply's
 * user part into the player state, answers the callback registered under that pid and checks for a
 * level up. Some handlers first store reply data that the user part does not carry, such as shop
 * lists, rankings, mail or the token, so the answered caller already sees it. Since the pid string
 * is the lookup key, each handler's string has to equal its packet's pid.
 */
using UnityEngine;

namespace FenteRio
{
	/// <summary>
	/// web's requests that callers send, and a handler for each reply route() gives: it applies
	/// the reply to the player's state and answers the waiting caller.
	/// </summary>
	public partial class web
	{
		#region requests
		/// <summary>
		/// The sign-in's account logs in; a new account sends the nickname it registers with.
		/// </summary>
		public void send_login_req(string p_nick)
		{
			packet_login _packet = new packet_login();
			_packet._request._nick = p_nick;
			_packet._request._device_id = util.get_device_id();
			// A null callback is still stored under the pid, so answer() later removes it without
			// calling anything; the login outcome is handled in on_login_rep through the GUI.
			request(_packet, null);
		}

		public void send_logout_req()
		{
			// The token and login result are cleared only when the reply arrives, in
			// on_logout_rep.
			request(new packet_logout(), null);
		}

		public void send_user_update_req()
		{
			request(new packet_select_user_update_info(), null);
		}

		public void send_select_user_info_by_account_id_req(on_req__callback p_callback)
		{
			packet_select_user_info_by_account_id _packet = new packet_select_user_info_by_account_id();
			// Asks for the current account's own info, using the id held in the user info.
			_packet._request._target_acc_id = _account_id;
			request(_packet, p_callback);
		}

		public void send_chat_channel_guide_req(on_req__callback p_callback)
		{
			request(new packet_chat_channel_guide(), p_callback);
		}

		public void send_mail_select_req(on_req__callback p_callback)
		{
			request(new packet_mail_select(), p_callback);
		}

		public void send_mail_recv_attached_req(string p_mail_id)
		{
			packet_mail_recv_attached _packet = new packet_mail_recv_attached();
			_packet._request._mail_id = p_mail_id;
			request(_packet, null);
		}

		/// <summary>
		/// The reply replaces the cached product list and its next refresh time, which
		/// checkfresh_itemshop compares against.
		/// </summary>
		public void send_point_shop_pd_list_req(string p_type, bool p_b_refresh, on_req__callback p_callback)
		{
			packet_point_shop_pd_list _packet = new packet_point_shop_pd_list();
			_packet._request._type = p_type;
			_packet._request._b_refresh = p_b_refresh;
			request(_packet, p_callback);
		}

		public void send_point_shop_buy_req(info_point_shop p_info_point_shop, on_req__callback p_callback)
		{
			packet_point_shop_buy _packet = new packet_point_shop_buy();
			// Only the entry's info id is sent; the purchase count comes back in the reply and is
			// copied onto the cached product.
			_packet._request._pointshop_id = p_info_point_shop.info_id;
			request(_packet, p_callback);
		}

		public void send_gacha_play_req(ulong p_gacha_id, e_cost_type p_cost_type, uint p_cost, ulong p_balance)
		{
			packet_gacha_play _packet = new packet_gacha_play();
			_packet._request._gacha_id = p_gacha_id;
			_packet._request._cost_type = p_cost_type;
			_packet._request._cost = p_cost;
			_packet._request._balance = p_balance;
			// With no callback, the gacha result reaches the GUI only through on_gacha_play_rep.
			request(_packet, null);
		}

		public void send_shop_info_select_req(on_req__callback p_callback)
		{
			request(new packet_shop_info_select(), p_callback);
		}

		public void request_shop_act(bool p_b_special, int p_shop_idx, on_req__callback p_callback)
		{
			packet_shop_act _packet = new packet_shop_act();
			_packet._request._b_special = p_b_special;
			_packet._request._shop_idx = p_shop_idx;
			request(_packet, p_callback);
		}

		public void request_pvp2_info(bool p_b_refresh, on_req__callback p_callback)
		{
			packet_pvp2_info _packet = new packet_pvp2_info();
			_packet._request._b_refresh = p_b_refresh;
			request(_packet, p_callback);
		}

		public void request_pvp2_search(on_req__callback p_callback)
		{
			request(new packet_pvp2_search(), p_callback);
		}

		public void request_pvp2_get_reward(on_req__callback p_callback)
		{
			request(new packet_pvp2_get_reward(), p_callback);
		}

		public void request_pvp2_history(string p_special_code, uint p_count, on_req__callback p_callback)
		{
			packet_pvp2_history _packet = new packet_pvp2_history();
			_packet._request._special_code = p_special_code;
			_packet._request._count = p_count;
			request(_packet, p_callback);
		}

		public void send_event_info_select_req(on_req__callback p_callback)
		{
			request(new packet_event_info_select(), p_callback);
		}

		public void request_tpvp_history(string p_special_code, uint p_count, on_req__callback p_callback)
		{
			packet_tpvp_history _packet = new packet_tpvp_history();
			_packet._request._special_code = p_special_code;
			_packet._request._count = p_count;
			request(_packet, p_callback);
		}
		#endregion

		#region replies
		/// <summary>
		/// A signed-in account enters; a new one is asked for its nickname, a taken nickname is refused.
		/// </summary>
		private void on_login_rep(packet_login.response p_resp)
		{
			// The result is stored in every case, failures included.
			_e_login_result = p_resp._result;
			switch (_e_login_result)
			{
				case e_login_result.e_succeed:
					// The account id and token are set before apply_rep, so the caller answered
					// inside it already sees the session.
					_account_id = p_resp._acc_id;
					_token = p_resp._token;
					apply_rep("/on_login", p_resp);
					// The GUI is told the reply's nickname and that the connection is complete
					// only after the state has been applied.
					mgr_gui.singleton.request_nickname_query(p_resp._nick, null);
					mgr_gui.singleton.complete_connect_web_server();
					break;
				case e_login_result.e_nickname_require:
					// Every non-success result answers false with the reply itself and skips
					// apply_rep, so the reply's user part is not merged.
					answer("/on_login", false, p_resp);
					mgr_gui.singleton.request_nickname();
					break;
				case e_login_result.e_nickname_duplication:
					answer("/on_login", false, p_resp);
					// On a duplicate, the nickname prompt reopens empty with a localized message.
					mgr_gui.singleton.request_nickname_query(string.Empty, table_string.singleton.get_string_by_keyname("msg_nickname_duplication"));
					break;
				default:
					answer("/on_login", false, p_resp);
					mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal, table_string.singleton.get_string_by_keyname("msg_login_fail"), e_ui_msg._e_ok, null, null, null);
					break;
			}
		}

		private void on_logout_rep(packet_logout.response p_resp)
		{
			// The token and login result are reset before the reply is applied and its caller is
			// answered.
			_token = string.Empty;
			_e_login_result = e_login_result.e_none;
			apply_rep("/on_logout", p_resp);
		}

		private void on_update_game_result_rep(packet_update_game_result.response p_resp)
		{
			apply_rep("/on_update_game_result", p_resp);
		}

		private void on_consume_game_coin_rep(packet_consume_game_coin.response p_resp)
		{
			// The reply's single game coin is set before apply_rep, which may update further coins
			// listed in the user part.
			__user_info._game_coin_mng.set_update_st_game_coin(p_resp._st_game_coin, m_event_scheduler);
			apply_rep("/on_consume_game_coin", p_resp);
		}

		private void on_time_charge_game_coin_rep(packet_time_charge_game_coin.response p_resp)
		{
			__user_info._game_coin_mng.set_update_st_game_coin(p_resp._st_game_coin, m_event_scheduler);
			apply_rep("/on_time_charge_game_coin", p_resp);
		}

		private void on_select_user_info_by_account_id_rep(packet_select_user_info_by_account_id.response p_resp)
		{
			apply_rep("/on_select_user_info_by_account_id", p_resp);
		}

		private void on_select_user_update_info_rep(packet_select_user_update_info.response p_resp)
		{
			apply_rep("/on_select_user_update_info", p_resp);
		}

		private void on_buddy_invite_rep(packet_buddy_invite.response p_resp)
		{
			apply_rep("/on_buddy_invite", p_resp);
		}

		private void on_buddy_accept_rep(packet_buddy_accept.response p_resp)
		{
			apply_rep("/on_buddy_accept", p_resp);
		}

		private void on_buddy_delete_rep(packet_buddy_delete.response p_resp)
		{
			apply_rep("/on_buddy_delete", p_resp);
		}

		private void on_buddy_reject_rep(packet_buddy_reject.response p_resp)
		{
			apply_rep("/on_buddy_reject", p_resp);
		}

		private void on_mail_select_rep(packet_mail_select.response p_resp)
		{
			// The mail list is replaced by the reply's, and the new-mail flag is true whenever the
			// list is not empty: 3 mails give true, 0 give false.
			__user_info._mail_info.set_mail_list(p_resp._mail_list);
			__user_info._lobby_ui_new_info._b_Newmail = 0 < p_resp._mail_list.Count;
			apply_rep("/on_mail_select", p_resp);
		}

		private void on_mail_recv_attach_rep(packet_mail_recv_attached.response p_resp)
		{
			// The mail whose attachments were taken is removed, and the GUI shows what they
			// created, before the state merge and the answer.
			__user_info._mail_info.remove_mail(p_resp._mail_id);
			mgr_gui.singleton.on_mail_recv_attached(p_resp._content_create_list);
			apply_rep("/on_mail_recv_attached", p_resp);
		}

		private void on_gift_battery_rep(packet_gift_battery.response p_resp)
		{
			apply_rep("/on_gift_battery", p_resp);
		}

		private void on_invite_kakao_rep(packet_invite_kakao.response p_resp)
		{
			apply_rep("/on_invite_kakao", p_resp);
		}

		private void on_buddy_upsert_sns_rep(packet_buddy_upsert_sns.response p_resp)
		{
			apply_rep("/on_buddy_upsert_sns", p_resp);
		}

		private void on_buddy_select_rep(packet_buddy_select.response p_resp)
		{
			apply_rep("/on_buddy_select", p_resp);
		}

		private void on_buddy_select_refresh_rep(packet_buddy_select_refresh p_packet)
		{
			// This handler receives the whole packet and answers under the packet's own pid rather
			// than a fixed string.
			apply_rep(p_packet._pid, p_packet._response);
		}

		private void on_buddy_select_recommended_rep(packet_buddy_select_recommended.response p_resp)
		{
			apply_rep("/on_buddy_select_recommended", p_resp);
		}

		private void on_party_avatar_deploy_rep(packet_party_avatar_deploy.response p_resp)
		{
			apply_rep("/on_party_avatar_deploy", p_resp);
		}

		private void on_party_avatar_move_rep(packet_party_avatar_move.response p_resp)
		{
			apply_rep("/on_party_avatar_move", p_resp);
		}

		private void on_party_avatar_removal_rep(packet_party_avatar_removal.response p_resp)
		{
			apply_rep("/on_party_avatar_removal", p_resp);
		}

		private void on_party_team_change_rep(packet_party_team_change.response p_resp)
		{
			apply_rep("/on_party_team_change", p_resp);
		}

		private void on_delegate_avatar_change_rep(packet_delegate_avatar_change.response p_resp)
		{
			apply_rep("/on_delegate_avatar_change", p_resp);
		}

		private void on_party_avatar_recommend_deploy_rep(packet_party_avatar_recommend_deploy.response p_resp)
		{
			apply_rep("/on_party_avatar_recommend_deploy", p_resp);
		}

		private void on_mode_party_deploy_rep(packet_mode_party_deploy.response p_resp)
		{
			apply_rep("/on_mode_party_deploy", p_resp);
		}

		private void on_quest_end_rep(packet_quest_end.response p_resp)
		{
			apply_rep("/on_quest_end", p_resp);
		}

		private void on_quest_reward_select_rep(packet_quest_reward_select.response p_resp)
		{
			apply_rep("/on_quest_reward_select", p_resp);
		}

		private void on_item_equip_rep(packet_item_equip.response p_resp)
		{
			apply_rep("/on_item_equip", p_resp);
		}

		private void on_avatar_sell_rep(packet_avatar_sell.response p_resp)
		{
			apply_rep("/on_avatar_sell", p_resp);
		}

		private void on_item_sell_rep(packet_item_sell.response p_resp)
		{
			apply_rep("/on_item_sell", p_resp);
		}

		private void on_select_random_helper_rep(packet_select_random_helper.response p_resp)
		{
			apply_rep("/on_select_random_helper", p_resp);
		}

		/// <summary>
		/// The draw goes to the quest reward waiting for it, else to the result panel (the shop shows
		/// the balance left), then to the caller.
		/// </summary>
		private void on_gacha_play_rep(packet_gacha_play.response p_resp)
		{
			// Unlike most replies, this one merges the user part directly and skips apply_rep, so
			// no level-up check runs for a draw.
			__user_info.update(p_resp._user, m_event_scheduler);
			if (null != mgr_gui.singleton._query_qt_reward)
			{
				// A quest reward hook set on the GUI takes the draw in place of the result panel.
				mgr_gui.singleton._query_qt_reward(p_resp);
			}
			else
			{
				mgr_gui.singleton.request_gacha_result(p_resp);
			}
			if (null != mgr_gui.singleton._pl_shop_etc)
			{
				mgr_gui.singleton._pl_shop_etc._top_menu.restart();
			}
			// The caller is answered last, after the panels have been fed.
			answer("/on_gacha_play", true, p_resp);
		}

		private void on_avatar_levelup_rep(packet_avatar_levelup.response p_resp)
		{
			apply_rep("/on_avatar_levelup", p_resp);
		}

		private void on_avatar_transcend_rep(packet_avatar_transcend.response p_resp)
		{
			apply_rep("/on_avatar_transcend", p_resp);
		}

		private void on_avatar_mix_rep(packet_avatar_mix.response p_resp)
		{
			apply_rep("/on_avatar_mix", p_resp);
		}

		/// <summary>
		/// Joins the chat channel the server gave.
		/// </summary>
		private void on_chat_channel_guide_rep(packet_chat_channel_guide.response p_resp)
		{
			apply_rep("/on_chat_channel_guide", p_resp);
			// The chat server is joined after the caller is answered, with the access info from
			// the reply.
			cs_connect(p_resp._st_cs_access_info);
		}

		/// <summary>
		/// The catalogue first: the purchases are matched against it.
		/// </summary>
		private void on_shop_info_select_rep(packet_shop_info_select.response p_resp)
		{
			// The basis info goes both into the shared db_basis_info and into the shop info, and
			// both purchase lists are replaced by the reply's.
			__db_basis_info._shop_basis_info = p_resp._shop_basis_info;
			__user_info._shop_info.set_list(p_resp._special_purchase_list);
			__user_info._shop_info.set_list(p_resp._event_purchase_list);
			__user_info._shop_info.set_shop_basis_info(p_resp._shop_basis_info);
			apply_rep("/on_shop_info_select", p_resp);
		}

		/// <summary>
		/// A special purchase's new count and time count against its offer.
		/// </summary>
		private void on_shop_act_rep(packet_shop_act.response p_resp)
		{
			// A reply without a special purchase leaves the shop info as it was.
			if (null != p_resp._st_special_purchase)
			{
				__user_info._shop_info.update_st_special_purchase(p_resp._st_special_purchase);
			}
			apply_rep("/on_shop_act", p_resp);
		}

		/// <summary>
		/// The account is gone: no id and no session left.
		/// </summary>
		private void on_delete_account_rep()
		{
			_token = string.Empty;
			_account_id = string.Empty;
			// The caller gets true with no reply object, and no state merge or level check runs.
			answer("/on_delete_account", true);
		}

		private void on_pvp_matching_rep(packet_pvp_matching.response p_resp)
		{
			apply_rep("/on_pvp_matching", p_resp);
		}

		private void on_event_info_select_rep(packet_event_info_select.response p_resp)
		{
			// The event list in the shared basis info is replaced whole.
			__db_basis_info._info_event_list = p_resp._info_event_list;
			apply_rep("/on_event_info_select", p_resp);
		}

		private void on_mission_select_rep(packet_mission_select.response p_resp)
		{
			apply_rep("/on_mission_select", p_resp);
		}

		private void on_mission_get_reward_rep(packet_mission_get_reward.response p_resp)
		{
			apply_rep("/on_mission_get_reward", p_resp);
		}

		private void on_pvp_refresh_rep(packet_pvp_refresh.response p_resp)
		{
			apply_rep("/on_pvp_refresh", p_resp);
		}

		private void on_rvr_matching_rep(packet_rvr_matching.response p_resp)
		{
			apply_rep("/on_rvr_matching", p_resp);
		}

		private void on_rvr_attack_avatar_deploy_rep(packet_rvr_attack_avatar_deploy.response p_resp)
		{
			apply_rep("/on_rvr_attack_avatar_deploy", p_resp);
		}

		private void on_rvr_defence_team_deploy_rep(packet_rvr_defence_team_deploy.response p_resp)
		{
			apply_rep("/on_rvr_defence_team_deploy", p_resp);
		}

		private void on_rvr_refresh_rep(packet_rvr_refresh.response p_resp)
		{
			apply_rep("/on_rvr_refresh", p_resp);
		}

		private void on_hidden_dungeon_end_rep(packet_hidden_dungeon_end.response p_resp)
		{
			apply_rep("/on_hidden_dungeon_end", p_resp);
		}

		private void on_hidden_dungeon_get_reward_rep(packet_hidden_dungeon_get_reward.response p_resp)
		{
			apply_rep("/on_hidden_dungeon_get_reward", p_resp);
		}

		private void on_hidden_dungeon_enemies_info_rep(packet_hidden_dungeon_enemies_info.response p_resp)
		{
			// Hidden dungeon enemy info, list and detail answer under the shorter /on_hd_ pids.
			apply_rep("/on_hd_enemies_info", p_resp);
		}

		private void on_hidden_dungeon_get_list_rep(packet_hidden_dungeon_get_list.response p_resp)
		{
			apply_rep("/on_hd_get_list", p_resp);
		}

		private void on_hidden_dungeon_get_detail_rep(packet_hidden_dungeon_get_detail.response p_resp)
		{
			apply_rep("/on_hd_get_detail", p_resp);
		}

		private void on_buddy_visit_rep(packet_buddy_visit.response p_resp)
		{
			apply_rep("/on_buddy_visit", p_resp);
		}

		private void on_party_leader_select_rep(packet_party_leader_select.response p_resp)
		{
			apply_rep("/on_party_leader_select", p_resp);
		}

		private void on_buddy_summon_rep(packet_buddy_summon.response p_resp)
		{
			apply_rep("/on_buddy_summon", p_resp);
		}

		private void on_quest_start_rep(packet_quest_start.response p_resp)
		{
			apply_rep("/on_quest_start", p_resp);
		}

		private void on_buddy_summon_apply_rep(packet_buddy_summon_apply.response p_resp)
		{
			apply_rep("/on_buddy_summon_apply", p_resp);
		}

		private void on_buddy_honor_gift_rep(packet_buddy_honor_gift.response p_resp)
		{
			apply_rep("/on_buddy_honor_gift", p_resp);
		}

		/// <summary>
		/// The open shop shows the new goods unless its etc goods are up, and the balance a paid
		/// refresh left.
		/// </summary>
		private void on_point_shop_pd_list_rep(packet_point_shop_pd_list.response p_resp)
		{
			// The products and refresh time are replaced before apply_rep, so a caller checking
			// freshness sees the new ones.
			__user_info._st_item_shop_list = p_resp._st_product_list;
			__user_info._next_item_shop_refreshtime = p_resp._next_refresh_time;
			apply_rep("/on_point_shop_pd_list", p_resp);
			ui_panel_shop_etc _pl_shop_etc = mgr_gui.singleton._pl_shop_etc;
			if (null != _pl_shop_etc)
			{
				// The top menu is restarted in any case, and the goods are redrawn on every tab
				// except the function shop.
				_pl_shop_etc._top_menu.restart();
				if (e_shop_etc_type.e_func_shop != _pl_shop_etc.CurShoptype)
				{
					_pl_shop_etc.DrawNormalShop();
				}
			}
		}

		private void on_point_shop_buy_rep(packet_point_shop_buy.response p_resp)
		{
			// The bought product is matched by pointshop id, with both sides cast to long. A
			// product missing from the cached list is left alone, and only the state merge runs.
			st_product _st_product = __user_info._st_item_shop_list.Find(delegate (st_product _st) { return (long)_st._pointshop_id == (long)p_resp._st_product._pointshop_id; });
			if (null != _st_product)
			{
				_st_product._purchase_count = p_resp._st_product._purchase_count;
			}
			apply_rep("/on_point_shop_buy", p_resp);
			ui_panel_shop_etc _pl_shop_etc = mgr_gui.singleton._pl_shop_etc;
			if (null != _pl_shop_etc)
			{
				_pl_shop_etc._top_menu.restart();
				if (e_shop_etc_type.e_normal_shop == _pl_shop_etc.CurShoptype)
				{
					// Only the normal shop tab is redrawn here, unlike the list reply, which
					// redraws on any tab but the function shop.
					_pl_shop_etc.DrawNormalShop();
				}
			}
		}

		private void on_lobby_refresh_rep(packet_lobby_refresh.response p_resp)
		{
			// The lobby's new-mail flag is set straight from the reply.
			__user_info._lobby_ui_new_info._b_Newmail = p_resp._b_new_mail;
			apply_rep("/on_lobby_refresh", p_resp);
		}

		private void on_relogin_rep(packet_relogin.response p_resp)
		{
			// Only the token changes on relogin; the account id stays as it was.
			_token = p_resp._token;
			apply_rep("/on_relogin", p_resp);
		}

		private void on_pass_ticket_get_reward_rep(packet_pass_ticket_get_reward.response p_resp)
		{
			apply_rep("/on_pass_ticket_get_reward", p_resp);
		}

		private void on_attr_bead_use_rep(packet_attr_bead_use.response p_resp)
		{
			apply_rep("/on_attr_bead_use", p_resp);
		}

		private void on_party_name_change_rep(packet_party_name_change.response p_resp)
		{
			apply_rep("/on_party_name_change", p_resp);
		}

		private void on_episode_quest_open_rep(packet_episode_quest_open.response p_resp)
		{
			apply_rep("/on_episode_quest_open", p_resp);
		}

		private void on_stamina_charge_rep(packet_stamina_charge.response p_resp)
		{
			// Stamina and sp charges set their returned coin the same way coin consumption does.
			__user_info._game_coin_mng.set_update_st_game_coin(p_resp._st_game_coin, m_event_scheduler);
			apply_rep("/on_stamina_charge", p_resp);
		}

		private void on_gold_exchange_rep(packet_gold_exchange.response p_resp)
		{
			apply_rep("/on_gold_exchange", p_resp);
		}

		private void on_avatar_enchant_rep(packet_avatar_enchant.response p_resp)
		{
			// These two answer under pids ending in 2, which have to equal the pids of the enchant
			// and evolution packets.
			apply_rep("/on_avatar_enchant2", p_resp);
		}

		private void on_avatar_evolution_rep(packet_avatar_evolution.response p_resp)
		{
			apply_rep("/on_avatar_evolution2", p_resp);
		}

		private void on_item_mix_rep(packet_item_mix.response p_resp)
		{
			apply_rep("/on_item_mix", p_resp);
		}

		private void on_avatar_sock_enchant_rep(packet_avatar_sock_enchant.response p_resp)
		{
			apply_rep("/on_avatar_sock_enchant", p_resp);
		}

		private void on_avatar_lock_rep(packet_avatar_lock.response p_resp)
		{
			apply_rep("/on_avatar_lock", p_resp);
		}

		private void on_pvp2_info_rep(packet_pvp2_info.response p_resp)
		{
			apply_rep("/on_pvp2_info", p_resp);
		}

		private void on_pvp2_search_rep(packet_pvp2_search.response p_resp)
		{
			// Search replies pass the opponents list, not the reply, as the caller's second value.
			apply_rep("/on_pvp2_search", p_resp, true, p_resp._opponents);
		}

		private void on_pvp2_start_rep(packet_pvp2_start.response p_resp)
		{
			apply_rep("/on_pvp2_start", p_resp);
		}

		private void on_pvp2_end_rep(packet_pvp2_end.response p_resp)
		{
			apply_rep("/on_pvp2_end", p_resp);
		}

		private void on_pvp2_get_reward_rep(packet_pvp2_get_reward.response p_resp)
		{
			// Reward replies pass the reply and then its reward as the caller's second and third
			// values.
			apply_rep("/on_pvp2_get_reward", p_resp, true, p_resp, p_resp._st_pvp2_reward);
		}

		private void on_pvp2_ranking_rep(packet_pvp2_ranking.response p_resp)
		{
			// Both pvp ranking replies replace the same ranking list and expiry time whole.
			__user_info._ranking_list__pvp = p_resp._ranking_list;
			__user_info._ranking_list_expire_time__pvp = p_resp._expire_time;
			apply_rep("/on_pvp2_ranking", p_resp);
		}

		private void on_pvp2_ranking2_rep(packet_pvp2_ranking2.response p_resp)
		{
			__user_info._ranking_list__pvp = p_resp._ranking_list;
			__user_info._ranking_list_expire_time__pvp = p_resp._expire_time;
			apply_rep("/on_pvp2_ranking2", p_resp);
		}

		private void on_pvp2_history_rep(packet_pvp2_history.response p_resp)
		{
			apply_rep("/on_pvp2_history", p_resp);
		}

		private void on_tpvp_info_rep(packet_tpvp_info.response p_resp)
		{
			apply_rep("/on_tpvp_info", p_resp);
		}

		private void on_tpvp_search_rep(packet_tpvp_search.response p_resp)
		{
			apply_rep("/on_tpvp_search", p_resp, true, p_resp._opponents);
		}

		private void on_tpvp_start_rep(packet_tpvp_start.response p_resp)
		{
			apply_rep("/on_tpvp_start", p_resp);
		}

		private void on_tpvp_end_rep(packet_tpvp_end.response p_resp)
		{
			apply_rep("/on_tpvp_end", p_resp);
		}

		private void on_tpvp_get_reward_rep(packet_tpvp_get_reward.response p_resp)
		{
			apply_rep("/on_tpvp_get_reward", p_resp, true, p_resp, p_resp._st_pvp2_reward);
		}

		private void on_tpvp_ranking_rep(packet_tpvp_ranking.response p_resp)
		{
			// The team arena ranking and its expiry time are replaced whole, separately from the
			// pvp ones.
			__user_info._ranking_list__tpvp = p_resp._ranking_list;
			__user_info._ranking_list_expire_time__tpvp = p_resp._expire_time;
			apply_rep("/on_tpvp_ranking", p_resp);
		}

		private void on_tpvp_history_rep(packet_tpvp_history.response p_resp)
		{
			apply_rep("/on_tpvp_history", p_resp);
		}

		private void on_sp_charge_rep(packet_sp_charge.response p_resp)
		{
			__user_info._game_coin_mng.set_update_st_game_coin(p_resp._st_game_coin, m_event_scheduler);
			apply_rep("/on_sp_charge", p_resp);
		}

		private void on_skill_lv_up_rep(packet_skill_lv_up.response p_resp)
		{
			apply_rep("/on_skill_lv_up", p_resp);
		}

		private void on_crusader_get_reward_rep(packet_crusader_get_reward.response p_resp)
		{
			apply_rep("/on_crusader_get_reward", p_resp);
		}

		private void on_crusader_info_select_rep(packet_crusader_info_select.response p_resp)
		{
			apply_rep("/on_crusader_info_select", p_resp);
		}

		private void on_crusader_matching_rep(packet_crusader_matching.response p_resp)
		{
			apply_rep("/on_crusader_matching", p_resp);
		}

		private void on_crusader_update_rep(packet_crusader_update.response p_resp)
		{
			apply_rep("/on_crusader_update", p_resp);
		}

		private void on_idp_change_rep(packet_idp_change.response p_resp)
		{
			apply_rep("/on_idp_change", p_resp);
		}

		private void on_item_enchant_rep(packet_item_enchant.response p_resp)
		{
			apply_rep("/on_item_enchant", p_resp);
		}

		private void on_item_evolution_rep(packet_item_evolution.response p_resp)
		{
			apply_rep("/on_item_evolution", p_resp);
		}

		/// <summary>
		/// The crusade fell back a stage; the server holds its state.
		/// </summary>
		private void on_crusader_degrade_rep()
		{
			// The reply carries no data, so only the caller is answered, with no state merge or
			// level check.
			answer("/on_crusader_degrade", true);
		}

		private void on_buddy_find_rep(packet_buddy_find.response p_resp)
		{
			apply_rep("/on_buddy_find", p_resp);
		}

		private void on_attend_rep(packet_attend.response p_resp)
		{
			apply_rep("/on_attend", p_resp);
		}

		private void on_attend_info_select_rep(packet_attend_info_select.response p_resp)
		{
			apply_rep("/on_attend_info_select", p_resp);
		}

		private void on_dev_cmd_rep(packet_dev_cmd.response p_resp)
		{
			// The command's text is logged before the reply is applied.
			Debug.Log("on_dev_cmd : " + p_resp._resp_text);
			apply_rep("/on_dev_cmd", p_resp);
		}
		#endregion
	}
}
