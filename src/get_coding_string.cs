/*
 * Maps named static methods to display texts. Nearly every method passes one
 * ZENVOVIA.e_coding_string key to table_coding_string.singleton.get_coding_string and returns the
 * result unchanged. The methods are grouped into four nested classes (common, dungeon_ready, inven
 * and pass_ticket), and the outer class holds nothing else. No state is kept here, and the methods
 * do not check the singleton for null themselves, so it has to be set up before the first call.
 * attack(ZENVOVIA.e_atk) is the only method that joins two lookups, and three methods return fixed
 * literals instead of table text.
 */
using UnityEngine;

/// <summary>
/// Static entry points that look up UI and message texts in table_coding_string by
/// ZENVOVIA.e_coding_string key. Each call does a fresh lookup, so a returned text follows whatever
/// table is loaded at that moment. Callers that cache the result keep the old language.
/// </summary>
public class get_coding_string {

	/// <summary>
	/// The largest group, holding labels for stats, rewards, arena, shop, hero lists, crusader mode
	/// and error messages, split by the section comments below. Its members share no fields, so
	/// they can be called in any order once the table is ready.
	/// </summary>
	public class common
	{
		/// <summary>
		/// The key comes from the item-info popup set. Editing that popup's OK entry in the table
		/// therefore changes the text every caller of this method shows as well.
		/// </summary>
		public static string ok()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.POPUP_ITEM_INFO_BUTTON_OK);
		}

		/// <summary>
		/// Reads AVATAR_INFO_PARAMETER_ATTACK rather than the ATTACK key used by attack(), so these
		/// two attack labels are separate table entries and may differ.
		/// </summary>
		public static string striking_power()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_ATTACK);
		}

		/// <summary>
		/// Reads LIFE_POWER, while life_power() further down reads AVATAR_INFO_PARAMETER_HP. Choose
		/// the method whose key matches the screen being changed, since the two entries are edited
		/// independently.
		/// </summary>
		public static string hp()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.LIFE_POWER);	//체력
		}

		/// <summary>
		/// Reads DEFENSE_POWER. defense() reads the separate DEFENSE key, so a wording change in
		/// one does not reach the other.
		/// </summary>
		public static string defensive_power()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DEFENSE_POWER);
		}

		/// <summary>
		/// acquired_coin, acquired_exp, acquired_hero and acquired_item each map to one OBTAIN_*
		/// key (GOLD, EXP, AVATAR and ITEM). The method name and its key can therefore use
		/// different words for the same thing, for example coin here against GOLD in the table.
		/// </summary>
		public static string acquired_coin()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.OBTAIN_GOLD);
		}
		
		public static string acquired_exp()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.OBTAIN_EXP);
		}
		
		public static string acquired_hero()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.OBTAIN_AVATAR);
		}
		
		public static string acquired_item()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.OBTAIN_ITEM);
		}

		/// <summary>
		/// Reads ADD_REWARD. This is its own entry, separate from reward() and gotten_reward(),
		/// which read REWARD and GET_REWARD.
		/// </summary>
		public static string additional_reward()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ADD_REWARD);
		}

		/// <summary>
		/// Plain attack label with no type prefix. attack(ZENVOVIA.e_atk) returns exactly this text
		/// for any type other than MAGIC or PHYSIC.
		/// </summary>
		public static string attack()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ATTACK);
		}

		/// <summary>
		/// Builds the label from two lookups joined with no separator: the type word first, then
		/// the ATTACK text. For MAGIC the result is the MAGIC entry directly followed by the ATTACK
		/// entry. Any space wanted between the two words therefore has to be stored inside the
		/// table texts, because the code adds none.
		/// </summary>
		public static string attack(ZENVOVIA.e_atk o)
		{
			// MAGIC and PHYSIC are the only values tested. Each branch makes two separate table
			// calls, so the prefix and the ATTACK suffix are looked up independently and follow
			// the same loaded table.
			if(o == ZENVOVIA.e_atk.MAGIC)
			{
				return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MAGIC) + table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ATTACK);
			}
			else if(o == ZENVOVIA.e_atk.PHYSIC)
			{
				return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.PHYSIC) + table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ATTACK);
			}
			else
			{
				// Fallback for every other e_atk value, including any value added to the enum
				// later: no prefix, and the same single lookup as attack().
				return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ATTACK);
			}
		}

		/// <summary>
		/// Reads DEFENSE, distinct from the DEFENSE_POWER entry read by defensive_power().
		/// </summary>
		public static string defense()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DEFENSE);
		}

		/// <summary>
		/// some_hour_before, some_minute_before and some_second_before each return their stored
		/// text as is. No number of hours, minutes or seconds is inserted here; that is left to the
		/// caller or to the table text itself.
		/// </summary>
		public static string some_hour_before()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SOME_HOUR_BEFORE);
		}

		public static string some_minute_before()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SOME_MINUTE_BEFORE);
		}

		public static string some_second_before()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SOME_SECOND_BEFORE);
		}

		/// <summary>
		/// The arena label comes from the PVP key. ranking_menu_arena() reads PVP_TEXT, a different
		/// entry, so the two arena labels can diverge.
		/// </summary>
		public static string arena()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.PVP);
		}

		/// <summary>
		/// Reads MY_RANK, separate from the RANKING and OVERALL_RANKINGS entries used by ranking()
		/// and overall_rankings().
		/// </summary>
		public static string my_ranking()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MY_RANK);
		}

		public static string league()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.LEAGUE);
		}

		/// <summary>
		/// record() and history() both read RECORD and so always return the same text.
		/// past_record() is the method that reads the HISTORY key.
		/// </summary>
		public static string record()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RECORD);
		}


		public static string arena_team()
		{
			// Reads MAIN_TEAM rather than an arena-specific key, so editing the MAIN_TEAM entry
			// changes this arena label too.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MAIN_TEAM);
		}
		
		public static string team_power()
		{
			// Reads TEAM_POWER. This is separate from BATTLE_ABILITY (fighting_power) and
			// POWER_RANK (ranking_menu_power), even though all three describe strength.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.TEAM_POWER);
		}

		public static string quantity()
		{
			// quantity() reads COUNT_DESC, not a key named after quantity.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.COUNT_DESC);
		}

		public static string team_setting()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.TEAM_SETTING);
		}

		public static string arena_enter_count()
		{
			// Reads ENTRY_CHANCE. enter_count() in the popup section reads the separate
			// ENTER_COUNT key, and times() reads NUMBER_COUNT_CHANCE.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENTRY_CHANCE);
		}

		public static string cool_time()
		{
			// Reads COOLTIME. remove_cooltime() and msg_cant_enter_due_to_cooltime() use their own
			// keys, so changing one label does not change the others.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.COOLTIME);
		}

		public static string overall_rankings()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.OVERALL_RANKINGS);
		}

		public static string history()
		{
			// Despite its name, this reads the same RECORD key as record(), not HISTORY.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RECORD);
		}

		public static string reward()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.REWARD);
		}

		public static string exchange_shop()
		{
			// exchange_shop() reads BATTLE_SHOP, so the shop title comes from a key named after
			// battle rather than exchange.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.BATTLE_SHOP);
		}

		public static string refresh()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.REFRESH);
		}

		public static string win()
		{
			// win() and lose() read WIN and DEFEAT. The method names and keys differ for the loss
			// label, which matters when searching the table for it.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.WIN);
		}

		public static string lose()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DEFEAT);
		}

		public static string past_record()
		{
			// The only method in this class that reads the HISTORY key.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.HISTORY);
		}

		public static string ranking()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RANKING);
		}

		public static string guild()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GUILD);
		}

		public static string battle_ranking()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.BATTLE_RANKING);
		}

		public static string ranking_change()
		{
			// ranking_change() reads DYNAMIC_RANK.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DYNAMIC_RANK);
		}

		public static string exchangable_list()
		{
			// exchangable_list() reads SHOP_LIST, and shop_list_refresh_time() below reads
			// SHOP_REFRESHTIME; both are entries apart from the BATTLE_SHOP title.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SHOP_LIST);
		}

		public static string shop_list_refresh_time()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SHOP_REFRESHTIME);
		}

		public static string buy()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.BUY);
		}

		// ItemInfo
		/////////////////
		public static string fighting_power()
		{
			// Reads BATTLE_ABILITY. ranking_menu_power() reads POWER_RANK, and team_power() reads
			// TEAM_POWER, so the strength labels live in three entries.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.BATTLE_ABILITY);
		}
		 
		public static string life_power()
		{
			// Reads AVATAR_INFO_PARAMETER_HP, the same key family as the defense, recovery,
			// critical, hit-rate and dodge-rate labels after it. hp() reads LIFE_POWER instead.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_HP);
		}

		public static string physical_defense()
		{
			// physical_defense() and magical_defense() read PHY_DEF and MAG_DEF from the
			// AVATAR_INFO_PARAMETER family; defense() and defensive_power() use keys outside it.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_PHY_DEF);
		}

		public static string magical_defense()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_MAG_DEF);
		}

		public static string recovery_power()
		{
			// recovery_power() reads AVATAR_INFO_PARAMETER_RECOVERY_HP.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_RECOVERY_HP);
		}

		public static string critical()
		{ 
			// critical() reads CRITICAL_DAMAGE, while critical_rate() below reads CRITICAL_RATE.
			// The short name maps to the damage entry, not the rate entry.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_CRITICAL_DAMAGE);
		}

		public static string critical_rate()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_CRITICAL_RATE);
		}

		public static string accuracy()
		{
			// accuracy() reads AVATAR_INFO_PARAMETER_HIT_RATE, so the method name and key use
			// different words.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_HIT_RATE);
		}

		public static string dodge_rate()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_DODGE_RATE);
		}

		public static string attack_speed_rate()
		{
			// attack_speed_rate() reads ATTACK_SPEED, which sits outside the AVATAR_INFO_PARAMETER
			// family used by the other stat labels in this section.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ATTACK_SPEED);
		}



		//HeroList
		////////////////

		public static string battle()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.BATTLE);
		}

		public static string own()
		{
			// own() reads POSSESSION.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.POSSESSION);
		}


		//Ilustratred Book
		//////////////////

		public static string illustrated_book()
		{
			// illustrated_book() reads ALBUM_TITLE.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ALBUM_TITLE);
		}

		public static string all()
		{
			// all() reads ALL_AVATAR, so its text is the avatar-list entry rather than a general
			// word.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ALL_AVATAR);
		}

		public static string tanker()
		{
			// tanker(), dealer() and healer() each read a key of the same name, used here as list
			// filter labels beside all() and grouping().
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.TANKER);
		}

		public static string dealer()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DEALER);
		}

		public static string healer()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.HEALER);
		}

		public static string grouping()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GROUPING);
		}

		public static string grade()
		{ 
			// grade() reads AVATAR_INFO_TYPE_GRADE, and enchant() below reads
			// AVATAR_INFO_FUNCTION_REINFORCE, so the enchant label is stored under a reinforce
			// key.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_TYPE_GRADE);
		}

		public static string enchant()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_FUNCTION_REINFORCE);
		} 

		public static string level()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_PARAMETER_LEVEL);
		}

		public static string descending_order()
		{
			// descending_order() and ascending_order() are a pair with one key each; swapping
			// their keys would invert the sort labels shown.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DESCENDING_ORDER);
		}

		public static string ascending_order()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ASCENDING_ORDER);
		}


		//HeroInfo
		/////////////

		public static string hero_explanation()
		{
			// hero_explanation() reads AVATAR_DESC, following the table's use of avatar where the
			// methods say hero.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_DESC);
		}

		public static string basic_ability()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.BASE_ABILITY);
		}

		public static string remain_skill_point()
		{
			// remain_skill_point() reads LEFT_SKILL_POINT, and full_point() below reads
			// SKILL_POINT_FULL.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.LEFT_SKILL_POINT);
		}

		public static string full_point()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SKILL_POINT_FULL);
		}

		public static string episode()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.EPISODE);
		}

		public static string origin()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ORIGIN);
		}


		//owndskillinfo
		/////////////////
		public static string own_skill_info()
		{
			// own_skill_info() reads AVATAR_INFO_SKILL_INFO.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.AVATAR_INFO_SKILL_INFO);
		}

		public static string cancel()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.CANCEL);
		}


		//SelectExclusieOrEquipble weapon 
		/////////////////////

		public static string equip()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.EQUIP);
		}

		public static string exclusive_weapon()
		{
			// exclusive_weapon() reads BUTTON_ONLY_WEAPON, a button key, while equipable_weapon()
			// below reads EQUIPABLE_WEAPON.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.BUTTON_ONLY_WEAPON);
		}

		public static string equipable_weapon()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.EQUIPABLE_WEAPON);
		}

		public static string close()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.CLOSE);
		}


		public static string times()
		{
			// times() reads NUMBER_COUNT_CHANCE. No count is passed in, so any number shown next
			// to it comes from the caller.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.NUMBER_COUNT_CHANCE);
		}


		//팝업
		/////////////////////

		public static string episode_map_title()
		{
			// episode_map_title() reads POPUP_GET_INFO_DUNGEON_TYPE_02, and adventure_area() reads
			// POPUP_GET_INFO_DUNGEON_TYPE_01. The two share a key family and differ only by the
			// final suffix.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.POPUP_GET_INFO_DUNGEON_TYPE_02);
		}

		public static string story()
		{
			// story() and search_area() read MEMORY_POPUP_STORY and MEMORY_POPUP_EXPLORATION from
			// the same popup key family.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MEMORY_POPUP_STORY);
		}

		public static string search_area()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MEMORY_POPUP_EXPLORATION);
		}

		public static string enter_count()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ENTER_COUNT);
		}

		public static string reward_honor()
		{
			// reward_honor() reads HONOR_PRESENT.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.HONOR_PRESENT);
		}

		public static string final_access()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.FINAL_ACCESS);
		}

		public static string attribute()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ATTRIBUTE);
		}

		public static string great_luck()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GREAT_LUCK);
		}

		public static string  adventure_area()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.POPUP_GET_INFO_DUNGEON_TYPE_01);
		}


		//MixInfo
		/////////////////////

		public static string combine()
		{
			// combine() reads MIX.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MIX);
		}


		//서버 FAIL처리
		/////////////////////
		public static string cannot_equip()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.CANNOT_EQUIP);
		}

		public static string level_limit()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.LEVEL_LIMIT);
		}

		public static string growup_result()
		{
			// growup_result() reads GROWUP_RESULT. transcend_result() and evolution_result()
			// further down each read their own result key.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GROWUP_RESULT);
		}

		public static string success_to_enchant()
		{
			// Reads SUCCESS_TO_ENCHANT. msg_success_to_enchant() later reads
			// MSG_SUCCESS_TO_ENCHANT, a separate entry; the fail pair is split the same way.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SUCCESS_TO_ENCHANT);
		}

		public static string fail_to_enchant()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.FAIL_TO_ENCHANT);
		}

		public static string user_levelup()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.USER_LEVELUP);
		}

		public static string user_level()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.USER_LEVEL);
		}

		public static string prev_best_ranking()
		{
			// prev_best_ranking() reads PRE_BEST_RANKING and current_best_ranking() reads
			// BEST_RANKING; only the first key carries a prefix.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.PRE_BEST_RANKING);
		}

		public static string current_best_ranking()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.BEST_RANKING);
		}

		public static string new_record_reward()
		{
			// new_record_reward() reads RENEW_HIGHEST_RECORD.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RENEW_HIGHEST_RECORD);
		}

		public static string no_equiped_weapon()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_NO_EQUIPED_WEAPON);
		}

		public static string goto_exclusive_weapon()
		{
			// goto_exclusive_weapon() and equip_weapon() read keys of the same names.
			// equip_weapon_warning() reads its own warning key rather than building on
			// equip_weapon().
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GOTO_EXCLUSIVE_WEAPON);
		}

		public static string equip_weapon()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.EQUIP_WEAPON);
		}
		
		public static string equip_weapon_warning()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.EQUIP_WEAPON_WARNING);
		}

		public static string set_next_team()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.NEXT_TEAM);	//다음팀 배치
		}
		
		public static string challenge()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.CHALLENGE);	//도전하기
		}
		
		public static string ranking_menu_arena()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.PVP_TEXT);	//아레나
		}

		public static string ranking_menu_power()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.POWER_RANK);	//전투력
		}


		//Crusader
		///////////////

		public static string reset_crusader()
		{
			// reset_crusader() reads the generic RESET key, so editing RESET also changes this
			// crusader label.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RESET);
		}

		public static string difficulty_normal()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DIFFICULT_NORMAL);
		}

		public static string difficulty_hard()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DIFFICULT_HARD);
		}

		public static string restart()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RESTART);
		}

		public static string restart_count()
		{
			// Reads RESTART_COUNT. msg_crusader_restart_count_0() reads a separate message key for
			// the zero case; nothing here checks the count.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RESTART_COUNT);
		}

		public static string training_area()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.TRAINING_AREA);
		}

		public static string difficulty()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DIFFICULTY);
		}

		public static string transcend_result()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.TRANSCEND_RESULT);
		}

		public static string degradation()
		{
			// Reads DEGRADATION, separate from MSG_CRUSADER_DEGRADATION read by
			// msg_crusader_degradation().
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DEGRADATION);
		}

		public static string rules()
		{
			// rules() reads the generic RULE key, while crusader_rules() below reads
			// CRUSADER_RULES.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RULE);
		}

		public static string crusader_rules()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.CRUSADER_RULES);
		}

		public static string cost_gold()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.COST_GOLD);
		}

		public static string select_material()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SELECT_MATERIAL);
		}


		//TeamPVP
		////////////////

		public static string dead()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.DEAD);
		}

		public static string gotten_reward()
		{
			// gotten_reward() reads GET_REWARD.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.GET_REWARD);
		}

		public static string coin()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.COIN);
		}

		public static string rubby()
		{
			// rubby() reads the key spelled RUBBY; use that spelling when searching the table.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RUBBY);
		}

		//shop
		/////////////
		public static string consumption()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.CONSUMPTION);
		}

		public static string holding_amount()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.HOLDING_AMOUNT);
		}

		public static string holding_coin()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.HOLDING_COIN);
		}

		public static string holding_cash()
		{
			// holding_cash() reads HOLDING_CASH, while msg_need_cost_cash() reads
			// MSG_NEED_COST_CAST.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.HOLDING_CASH);
		}

		public static string return_to_prev()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.RETURN_TO_PREV);
		}

		//trasncend
		/////////////////

		public static string evolution_result()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.EVOLUTION_RESULT);
		}

		public static string remove_cooltime()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.REMOVE_COOLTIME);
		}

		public static string extra_skill()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.EXTRA_SKILL);
		}

		public static string assist_skill()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ASSIST_SKILL);
		}

		public static string msg_not_enough_cost()
		{
			// msg_not_enough_cost() reads LACK_COAST.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.LACK_COAST);
		}

		public static string msg_fail_to_get()
		{
			// msg_fail_to_get() reads OBTAIN_FAIL, in the same OBTAIN_* family as the acquired_*
			// labels.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.OBTAIN_FAIL);
		}

		public static string msg_cannot_get_reward_invalid_time()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_CANNOT_GET_REWARD_INVALID_TIME);
		}

		public static string msg_there_is_no_valid_opponent()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_THERE_IS_NO_VALID_OPPONENT);
		}

		public static string msg_get_reward()
		{
			// msg_get_reward() reads REWARD_CONFIRM rather than a MSG_* key.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.REWARD_CONFIRM);
		}

		public static string msg_not_enough_refresh_count()
		{
			// msg_not_enough_refresh_count() reads ERROR_MSG_REFRESH_OVER.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_REFRESH_OVER);
		}

		public static string msg_refresh_arena_shop_list()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_REFRESH_ARENA_SHOP_LIST);
		}

		public static string msg_not_enough_arena_point()
		{
			// msg_not_enough_arena_point() reads MSG_ARENA_POINT_LACK.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_ARENA_POINT_LACK);
		}

		public static string msg_cannot_start_arena()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_CANNOT_START_ARENA);
		}
		
		public static string msg_want_to_expand_avatar_slot()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_WANT_TO_EXPAND_AVATAR_SLOT);
		}

		public static string msg_not_enough_coin()
		{
			// msg_not_enough_coin() reads ERROR_MSG_NOT_ENOUGH_GOLD, matching how acquired_coin()
			// maps coin to a gold key.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_NOT_ENOUGH_GOLD);
		}
		
		public static string msg_not_enough_material_or_soul()
		{
			// Reads the material-or-soul entry. msg_not_enough_material() below reads the
			// material-only entry, so the two messages are separate keys.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_NOT_ENOUGH_MATERIAL_OR_SOUL);
		}

		public static string msg_cannot_evolution_delegate_avatar()
		{
			// The two evolution refusals, for the delegate avatar and for an avatar placed in a
			// team, each read their own ERROR_MSG key.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_CANNOT_EVOLUTION_DELEGATE_AVATAR);
		}

		public static string msg_cannot_evolution_avatar_with_team()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_CANNOT_EVOLUTION_AVATAR_WITH_TEAM);
		}

		public static string msg_not_enough_material()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_NOT_ENOUGH_MATERIAL);
		}

		public static string msg_select_exclusive_or_equipable_weapon()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_SELECT_EXCLUSIVE_OR_EQUIPABLE_WEAPON);
		}

		public static string msg_exclusive_weapon_selected()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_EXCLUSIVE_WEAPON_SELECTED);
		}

		public static string msg_equipable_weapon_selected()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_EQUIPABLE_WEAPON_SELECTED);
		}

		public static string msg_fail_to_update()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_FAIL_TO_UPDATE);
		}

		public static string msg_fail_to_get_service_url()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_FAIL_TO_GET_SERVICE_URL);
		}

		public static string msg_fail_to_start_prologue()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_FAIL_TO_START_PROLOGUE);
		}

		public static string msg_no_set_hero()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_NO_SET_HERO);
		}

		public static string msg_less_than_5_hero()
		{
			// The number five is part of the key name only. The method takes no count, so the
			// figure shown comes from the table text.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_LESS_THAN_5_HERO);
		}

		public static string msg_sessin_expired()
		{
			// Reads MSG_SESSION_EXPIRED.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_SESSION_EXPIRED);
		}

		public static string msg_requesting()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_REQUESTING);
		}

		public static string msg_full_friend_list()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_FULL_FRIEND_LIST);
		}

		public static string msg_exceed_friend_request_limit()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_EXCEED_FRIEND_REQUEST_LIMIT);
		}

		public static string msg_friend_reqeust_list_of_requestee_is_full()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_FRIEND_REQEUST_LIST_OF_REQUESTEE_IS_FULL);
		}

		public static string msg_channel_already_connected()
		{
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_CHANNEL_ALREADY_CONNECTED);
		}

		public static string msg_cannot_request_there_is_no_target_avatar_info()
		{
			// These two request refusals read ERROR_MSG_* keys. msg_no_target_avatar_info() and
			// msg_no_base_info_for_target_avatar() near the end read separate MSG_* keys for
			// similar wording.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_CANNOT_REQUEST_THERE_IS_NO_TARGET_AVATAR_INFO);
		}

		public static string msg_cannot_request_there_is_no_base_info_of_target_avatar()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_CANNOT_REQUEST_THERE_IS_NO_BASE_INFO_OF_TARGET_AVATAR);
		}

		public static string msg_cannot_use_delegate_avatar_as_material()
		{
			// The two material refusals, for the delegate avatar and for an avatar in a team,
			// parallel the evolution refusals above but read their own keys.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_CANNOT_USE_DELEGATE_AVATAR_AS_MATERIAL);
		}

		public static string msg_cannot_use_avatar_with_team_as_material()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_CANNOT_USE_AVATAR_WITH_TEAM_AS_MATERIAL);
		}

		public static string msg_cannot_start_quest_due_to_lack_of_stamina()
		{
			// Reads ERROR_MSG_CANNOT_START_QUEST_DUE_TO_LACK_OF_STAMINA.
			// dungeon_ready.msg_cannot_start_quest_due_to_not_enough_stamina() reads a different
			// MSG_* key.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_CANNOT_START_QUEST_DUE_TO_LACK_OF_STAMINA);
		}

		public static string msg_touch_screen()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_TOUCH_SCREEN);
		}

		public static string msg_success_to_enchant()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_SUCCESS_TO_ENCHANT);
		}

		public static string msg_fail_to_enchant()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_FAIL_TO_ENCHANT);
		}

		public static string msg_need_cost_cash()
		{
			// Reads MSG_NEED_COST_CAST. This method and the coin and pvp variants below each read
			// one key and take no amount, so no cost value is formatted here.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_NEED_COST_CAST);
		}

		public static string msg_need_cost_coin()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_NEED_COST_COIN);
		}

		public static string msg_need_cost_pvp()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_NEED_COST_PVP);
		}

		public static string msg_no_server_response_goto_prev_page()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_NO_SERVER_RESPONSE_GOTO_PREV_PAGE);
		}

		public static string msg_under_level_limit_team_pvp()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_UNDER_LEVEL_LIMIT_TEAM_PVP);
		}

		public static string msg_cant_enter_due_to_cooltime()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_CANT_ENTER_DUE_TO_COOLTIME);
		}

		public static string msg_under_level_limit_crusader()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_UNDER_LEVEL_LIMIT_CRUSADER);
		}

		public static string msg_crusader_restart_count_0()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_CRUSADER_RESTART_COUNT_0);
		}

		public static string msg_avatar_has_full_soul()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_AVATAR_HAS_FULL_SOUL);
		}

		public static string msg_crusader_degradation()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_CRUSADER_DEGRADATION);
		}

		public static string msg_select_all_materials_already()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_SELECT_ALL_MATERIALS_ALREADY);
		}

		public static string msg_doesnt_get_reply__request_hidden_qt_dungeon_enter()
		{
			// The three reply-timeout messages each read a MSG_DOESNT_GET_REPLY_* key. The double
			// underscore in the method names matches no underscore pattern in the keys.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_DOESNT_GET_REPLY_REQUEST_HIDDEN_QT_DUNGEON_ENTER);
		}

		public static string msg_doesnt_get_reply__request_hidden_qt_dungeon_exit()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_DOESNT_GET_REPLY_REQUEST_HIDDEN_QT_DUNGEON_EXIT);
		}

		public static string msg_doesnt_get_reply__request_condi_net_cmd()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_DOESNT_GET_REPLY_REQUEST_CONDI_NET_CMD);
		}

		public static string msg_failed_to_start_scenario_quest()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_FAILED_TO_START_SCENARIO_QUEST);
		}

		public static string msg_disconnected_from_chatting_server()
		{
			// msg_disconnected_from_chatting_server() reads MSG_DISCONNECTED_FROM_CHATTING_SERVER.
			return	table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_DISCONNECTED_FROM_CHATTING_SERVER);
		}

		

		public static string msg_enchanting_prev_item()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_ENCHANTING_PREV_ITEM);
		}

		public static string msg_only_exclusive_weapon_cant_enchant()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_ONLY_EXCLUSIVE_WEAPON_CANT_ENCHANT);
		}

		public static string msg_already_max_enchant_step()
		{
			// msg_already_max_enchant_step() and msg_complete_max_enchant() read separate keys.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_ALREADY_MAX_ENCHANT_STEP);
		}

		public static string msg_no_target_avatar_info()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_NO_TARGET_AVATAR_INFO);
		}

		public static string msg_no_base_info_for_target_avatar()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_NO_BASE_INFO_FOR_TARGET_AVATAR);
		}

		public static string msg_complete_max_enchant()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_COMPLETE_MAX_ENCHANT);
		}


		public static string msg_cant_leave_team_setting__pvp_team()
		{
			// Returns a fixed literal instead of making a table lookup, so this text stays the
			// same whatever table is loaded.
			return	"한 명 이상의 아바타를 배치하고 팀을 구헝하여야 합니다.";
		}

		public static string msg_cant_leave_team_setting__tpvp_team()
		{
			// Like the method above, this returns a fixed literal and never reads
			// table_coding_string.
			return	"3개의 팀을 모두 구성하여야 합니다.";
		}
	}

	//dungeon_ready.cs
	////////////////////
	public class dungeon_ready
	{
		public static string msg_not_enough_pass_ticket()
		{
			// msg_not_enough_pass_ticket() reads MSG_NOT_ENOUGH_SWEEP_TICKET, the same
			// SWEEP_TICKET key family that the pass_ticket group below uses.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_NOT_ENOUGH_SWEEP_TICKET);
		}

		public static string msg_cannot_start_quest_due_to_inventory_full()
		{
			// Reads ERROR_MSG_FULL_INVEN, while the reward refusal below reads
			// MSG_FULL_INVEN_CAUTION. The two full-inventory cases therefore show separate
			// entries.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ERROR_MSG_FULL_INVEN);
		}

		public static string msg_cannot_get_reward_due_to_inventory_full()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_FULL_INVEN_CAUTION);
		}

		public static string msg_cannot_start_quest_due_to_not_enough_stamina()
		{
			// Reads the MSG_* stamina key, separate from the ERROR_MSG_* stamina key read by
			// common.msg_cannot_start_quest_due_to_lack_of_stamina().
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.MSG_CANNOT_START_QUEST_DUE_TO_NOT_ENOUGH_STAMINA);
		}

		public static string msg_cannot_get_reward_due_to_vip_level()
		{
			// Returns a fixed literal with no table lookup. The level it names is part of the
			// literal, so changing that level means editing this line.
			return	"you must get vip level 4!!!!";
		}
	}

	
	/// <summary>
	/// Three inventory lookups. The slot-expansion results read SLOT_EXPAND_SUCCESS and
	/// SLOT_EXPAND_FAIL, apart from common.msg_want_to_expand_avatar_slot().
	/// </summary>
	public class inven{
		public static string item_buff()
		{
			// item_buff() reads ITEM_INFORMATION_BUFF.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.ITEM_INFORMATION_BUFF);
		}
		public static string msg_success_to_expand()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SLOT_EXPAND_SUCCESS);
		}
		
		public static string msg_fail_to_expand()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SLOT_EXPAND_FAIL);
		}
	}
	
	/// <summary>
	/// Two sweep-ticket labels, read from SWEEP_TICKET_CONTINUE_USE and SWEEP_TICKET_USE_COUNT.
	/// </summary>
	public class pass_ticket{
		public static string use_continuously()
		{
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SWEEP_TICKET_CONTINUE_USE);
		}
		public static string use_number()
		{
			// use_number() takes no count, so the number of tickets shown beside this label comes
			// from the caller.
			return table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.SWEEP_TICKET_USE_COUNT);
		}
	}
}
