/*
 * Declares enumerations for achievements, costs, content, mail, rewards, shop actions, server
 * choice and packet rules, plus the IPacket contract for reading a packet from a string-keyed
 * dictionary. Most of these enums number their members implicitly from 0 in declaration order.
 * Several instead start at 1 or -1 or skip a value, so for those a zeroed field is not always a
 * named member. Nothing here holds state or runs logic.
 */
using System.Collections.Generic;
using UnityEngine;

namespace FenteRio
{
	/// <summary>
	/// Values come from declaration order, so e_none is 0 and e_crusader_clear is 40; inserting a
	/// member mid-list renumbers every later one.
	/// </summary>
	public enum e_achieve_action_type
	{
		e_none,
		e_normal_clear,
		e_infinite_join,
		e_friend_help,
		e_pvp_join,
		e_invade_join,
		e_friend_coupon_send,
		e_daily_clear,
		e_pvp_consecutively,
		e_invade_clear,
		e_ava_evolution,
		e_ava_collection,
		e_new_ava_collect,
		e_scenario_clear,
		e_infinite_clear,
		e_ava_grow,
		e_guild_join,
		e_guild_war_join,
		e_ava_enchant,
		e_item_enchant,
		e_hidden_normal_find,
		e_hidden_finish,
		e_hidden_hard_find,
		e_monster_kill,
		e_connect_event,
		e_choco_collection_event,
		e_candy_collection_event,
		e_free_stamina,
		e_episode_clear,
		e_weekly_clear,
		e_trial_clear,
		e_gold_charge,
		e_gatcha_ava,
		e_gatcha_item,
		e_team_level_reach,
		e_stage_clear,
		e_special_clear,
		e_daily_payment,
		e_tpvp_join,
		e_skill_levelup,
		e_crusader_clear
	}

	public enum e_achieve_type
	{
		NONE,
		Daily,
		Weekly,
		Duration,
		Event
	}

	/// <summary>
	/// e_invalid is 0, so a zero-initialised value reads as e_invalid.
	/// </summary>
	public enum e_consume_gamecoin_error
	{
		e_invalid,
		e_unknown,
		e_hd_not_exists,
		e_hd_end,
		e_hd_expire
	}

	public enum e_content_type
	{
		e_invalid,
		e_avatar,
		e_item,
		e_coin,
		e_consume_item,
		e_pass_ticket,
		e_stamina,
		e_cash,
		e_exp,
		e_cp,
		e_tp
	}

	/// <summary>
	/// This has the same name as ZENVOVIA.e_cost_type but other numbers. COIN is 2 in both, while
	/// HONOR is 1 here and 3 there, and CASH is 3 here and 1 there.
	/// </summary>
	public enum e_cost_type
	{
		NONE,
		HONOR,
		COIN,
		CASH
	}

	/// <summary>
	/// Implicit values apply up to e_system_fail, which is 2.
	/// </summary>
	public enum e_error
	{
		e_none,
		e_db_io_fail,
		e_system_fail,
		/// <summary>
		/// Value 3 is skipped, and e_rollback_fail, following implicitly, becomes 5.
		/// </summary>
		e_lock_unsafe = 4,
		e_rollback_fail
	}

	public enum e_gacha_drop_type
	{
		NONE = 0,
		AVATAR = 1,
		ITEM = 2,
	}

	/// <summary>
	/// No member is 0, so default(e_game_coin_recv_type) holds a value outside every name and
	/// differs from e_invalid, which is -1; e_disable and e_refuse continue from e_enable as 2 and
	/// 3.
	/// </summary>
	public enum e_game_coin_recv_type
	{
		e_invalid = -1,
		e_enable = 1,
		e_disable,
		e_refuse
	}

	public enum e_hidden_dungeon_group_reward
	{
		e_finder,
		e_join,
		e_maxscore,
		e_ender,
		/// <summary>
		/// e_length is 4, the count of the members before it, so it can size an array indexed by
		/// them; that holds only while it stays last.
		/// </summary>
		e_length
	}

	public enum e_hidden_dungeon_status_type
	{
		e_invalid,
		e_close,
		e_open,
		e_end
	}

	public enum e_item_type
	{
		/// <summary>
		/// Numbering starts at 1, so 0 has no name.
		/// </summary>
		e_pilot = 1,
		e_robot,
		e_consume,
		e_equipment
	}

	public enum e_kakao_msg_type
	{
		/// <summary>
		/// Numbering starts at 1, so 0 has no name.
		/// </summary>
		e_invite = 1,
		e_gift
	}

	public enum e_login_result
	{
		e_none,
		e_fail,
		e_succeed,
		e_nickname_require,
		e_nickname_duplication,
		e_account_blocked
	}

	/// <summary>
	/// HONOR is 4, COIN 5 and CASH 6 here, unlike both cost enums.
	/// </summary>
	public enum e_mail_attach_type
	{
		INVALID = 0,
		GACHA = 1,
		ITEM = 2,
		AVATAR = 3,
		HONOR = 4,
		COIN = 5,
		CASH = 6,
		STAMINA = 7,
		ENERGY = 8,
		EXP = 9,
		BUFF = 10,
		PP = 11,
		TP = 12,
		CP = 13,
		PT = 14,
		CONSUME = 15
	}

	public enum e_mail_type
	{
		e_none,
		e_user_gift,
		e_system_gift,
		e_hired_pay,
		e_pvp_best_rank_reward,
		e_server_maintainance_reward,
		e_event_gift,
		e_tpvp_best_rank_reward,
		e_vip_pay,
		e_first_purchase
	}

	public enum e_mission_reward_type
	{
		/// <summary>
		/// No none member exists, so e_coin, at 0, is also the default value.
		/// </summary>
		e_coin,
		e_gold,
		e_battery,
		e_friend_point,
		e_robot,
		e_pilot,
		e_consume,
		e_equipment,
		e_gacha_coupon
	}

	public enum e_mode_party_type
	{
		e_none,
		pvp,
		tpvp
	}

	public enum e_move_menu_type
	{
		none,
		e_qt_move_worldmap,
		e_qt_move_pvp_lobby,
		e_qt_move_episode_choose_map,
		e_qt_move_weekly_choose_map,
		e_qt_move_charge_gold,
		e_qt_move_ava_gacha,
		e_qt_move_item_gacha,
		e_qt_move_trial_choose_map,
		e_qt_move_tpvp_lobby,
		e_qt_move_hero_admin,
		e_qt_move_crusader_lobby
	}

	/// <summary>
	/// Values 1, 2 and 4 are distinct bits, so OR-ing them gives distinct numbers, e.g. 1 | 4 is 5;
	/// without a [Flags] attribute, ToString prints such a combination as the number, not as names.
	/// </summary>
	public enum e_packet_rule_flag
	{
		e_none,
		e_entire_send_block_flag,
		e_in_blocking_latest_packet_rep,
		e_send_block_ignore = 4
	}

	public enum e_pvp_result
	{
		e_none,
		e_win,
		e_lose,
		e_tie
	}

	public enum e_quest_end_type
	{
		e_none,
		e_succeed,
		e_fail,
		e_forced,
		/// <summary>
		/// The three graded successes take 4 to 6, after e_forced, and are not next to e_succeed
		/// (1).
		/// </summary>
		e_succeed_low,
		e_succeed_mid,
		e_succeed_high
	}

	/// <summary>
	/// COIN is 1 here but 2 in both cost enums.
	/// </summary>
	public enum e_reward_type
	{
		NONE,
		COIN,
		CASH,
		STAMINA
	}

	public enum e_shop_act
	{
		/// <summary>
		/// Numbering starts at 1, so 0 has no name.
		/// </summary>
		e_buy = 1,
		e_sell,
		e_gift,
		e_upgrade,
		e_evolution,
		e_gacha
	}

	public enum e_url_protocol_type
	{
		e_http,
		e_https
	}

	/// <summary>
	/// Every value is explicit, so reordering members keeps their numbers.
	/// </summary>
	public enum eServerURL
	{
		None = 0,
		ObtaNo_Internal = 1,
		ZenvaRa_Internal = 2,
		Develop_External = 3,
		QA_Test_Server = 4,
		Japan_Test_Server = 5,
		Indonesia_Open_Server = 6,
		Indonesia_Test_Server = 7
	}
	
	// 특정 패킷에 대한 읽기를 위한 인터페이스.
	// Read 함수 내부에 특정 패킷 구조의 처리가 구현됨.
	public interface IPacket
	{
		/// <summary>
		/// Returns nothing, so whatever is read from _dic must be kept on the implementing object;
		/// the keys and value types expected are up to each implementation.
		/// </summary>
		void read(Dictionary <string, object> _dic);
	}

	/// <summary>
	/// Internal, so only this assembly can name it; its single member is 10 and none is 0.
	/// </summary>
	internal enum test
	{
		a = 10
	}

}
