/*
 * Holds user-facing text as public static string fields, grouped into nested classes by screen or
 * popup, so callers read values such as attack_village._title without an instance of the
 * component. Only inventory holds logic: get_weapon_type_string maps a weapon enum value to its
 * label through a private array indexed by that value. No field is readonly, so any assignment
 * anywhere changes the text for every later reader in the process. Several groups keep separate
 * copies of identical text, and each copy must be edited on its own.
 */
using UnityEngine;

/// <summary>
/// Deriving from MonoBehaviour lets the class be attached to a GameObject. Every member is a static
/// field or a nested class, so no attached instance is needed to read the text.
/// </summary>
public class temp_string_table : MonoBehaviour
{
	/// <summary>
	/// The nested classes are plain classes, not components. They act only as namespaces for their
	/// static fields, and nothing else is inherited from the outer MonoBehaviour.
	/// </summary>
	public class adventure {
		public static string _not_enough_free_invasion_ticket		= "금일 입장 종료";
	}
	
	public class attack_village {
		public static string _title									= "마을침공";
		public static string _tab_invasion_info						= "침략 정보";
		public static string _tab_village_info						= "마을 정보";
		public static string _tab_records							= "전투 정보";
		
		public static string _my_ranking							= "나의 순위";
		public static string _my_ranking_th							= "위";
		public static string _my_point								= "나의 점수";
		public static string _my_point_point						= "점";
		/// <summary>
		/// Fields here come in _left and _right pairs. Each half is a separate string, so a caller
		/// must fetch both and put them together itself.
		/// </summary>
		public static string _my_attack_info__victory_left			= "침공 승리 횟수";
		public static string _my_attack_info__victory_right			= "승";
		public static string _my_attack_info__lose_left				= "침공 패배 횟수";
		public static string _my_attack_info__lose_right			= "패";
		public static string _my_defense_info__success_left			= "방어 성공 횟수";
		/// <summary>
		/// This field and _my_defense_info__fail_right hold the same text but are distinct fields,
		/// so changing one leaves the other as it is.
		/// </summary>
		public static string _my_defense_info__success_right		= "회";
		public static string _my_defense_info__fail_left			= "방어 실패 횟수";
		public static string _my_defense_info__fail_right			= "회";
		public static string _my_kill_info__tower_left				= "타워 폭파 개수";
		public static string _my_kill_info__tower_right				= "개";
		public static string _my_kill_info__hero_left				= "물리친 적 영웅";
		public static string _my_kill_info__hero_right				= "명";
		
		public static string _team_organization						= "팀 구성";
		public static string _leader_skill							= "리더 스킬";
		public static string _party_effect							= "파티 효과";
		public static string _team_spec								= "팀 능력치";
		/// <summary>
		/// attack_village_deploy_team and manage_hero each declare their own _team with the same
		/// text. The three fields are unrelated, so an edit must be made in every class.
		/// </summary>
		public static string _team									= "팀";
		public static string _change_hero							= "영웅 변경";
		
		public static string _start									= "마을 침공 시작";
		
		public static string _records_attack						= "공격";
		public static string _records_defense						= "방어";
		public static string _records_battle_time					= "전투시간";
		public static string _records_battle_time_month				= "월";
		public static string _records_battle_time_day				= "일";
		public static string _records_point_variation				= "점수 변화량";
		public static string _records_destroyed_my_hero				= "피해 영웅 수";
		public static string _records_destroyed_my_tower			= "파괴된 내 타워 수";
		public static string _records_destroyed_enemy_hero			= "쓰러뜨린 적 영웅 수";
		public static string _records_destroyed_enemy_tower			= "파괴한 적 타워 수";  
		
		/// <summary>
		/// The _err_ strings are plain messages with no format placeholders, so they can be shown
		/// as they stand.
		/// </summary>
		public static string _err_empty_team_cannot_start			= "팀원이 없어 시작할 수 없습니다.";
		public static string _err_not_enough_cost					= "입장 비용이 없어 시작할 수 없습니다.";
		public static string _err_cant_find_target					= "공성 대상을 찾을 수 없습니다.";
		public static string _err_fail_to_start_attack_village		= "공성 시작에 실패하였습니다.";
	}
	
	public class attack_village_deploy_team {
		public static string _team									= "팀"; 
		public static string _manage_hero							= "영웅관리"; 
		public static string _deploy_team							= "팀 배치";
		public static string _manage_team							= "팀 관리";
	}
	
	public class found_hidden_dungeon {
		public static string _enter_dungeon							= "입장";
		public static string _close									= "닫기";
		public static string _reward								= "획득 가능 보상";   
		public static string _limit_time							= "입장제한시간";
		public static string _Lv									= "Lv.";
	}
	
	public class hidden_dungeon_chatmsg {
		/// <summary>
		/// Each string holds {0} and {1} placeholders. If one is passed to string.Format with fewer
		/// than two arguments, string.Format throws FormatException. If more are passed, the extras
		/// are ignored.
		/// </summary>
		public static string _other_enter							= "{0} 님께서 {1} 던전에 입장하였습니다."; 
		public static string _other_fail							= "{0} 님께서 {1} 던전 공략에 실패하였습니다."; 
		public static string _other_final_attack					= "{0} 님께서 {1}에게 최후의 일격을 가하였습니다."; 
	}
	
	public class hidden_dungeon_record_popup {
		public static string _title									= "참여자 목록";
		public static string _finder								= "발견자";
		public static string _ok									= "확인";
		public static string _hidden_dungeon_grade_normal			= "일반";
		public static string _hidden_dungeon_grade_rare				= "상급";
		public static string _reward_final_attack					= "최후일격보상";
		public static string _reward_max_damage						= "최고피해보상";
	}
	
	public class hidden_dungeon_reward {
		public static string _ok									= "확인";
		/// <summary>
		/// The array reference is shared by every reader, and because it is public its elements can
		/// be overwritten. Valid indices are 0 to 3, and any caller that indexes it by position
		/// depends on this order. An index of 4 or more throws IndexOutOfRangeException.
		/// </summary>
		public static string[] _reward_type							= new string[]{"최초확인보상", "기본참여보상", "최대피해보상", "최후일격보상"};
	}
	
	public class inventory {
		public static string _title									= "아이템"; 
		public static string _hero_equipment						= "영웅장비";
		public static string _explanation							= "아이템을 장착 및 해제시킬 수 있습니다.";
		public static string _number_of_items						= "보유량";
		
		public static string _tab_weapon							= "무기";
		public static string _tab_rune								= "룬";
		
		public static string _sort_popup_title						= "정렬 순서를 선택하세요.";
		public static string _sort_popup_ok							= "확인"; 
		public static string _sort_grade_descending					= "등급 높은순";
		public static string _sort_grade_ascending					= "등급 낮은순";
		public static string _sort_acquisition_time_descending		= "획득 빠른순";
		public static string _sort_acquisition_time_ascending		= "획득 느린순";
		
		public static string _weapon_popup_title					= "무기 종류를 선택하세요."; 
		public static string _weapon_popup_ok						= "확인"; 
		
		public static string _item_popup_item_buff					= "특수효과"; 
		public static string _item_popup_equip						= "장착"; 
		public static string _item_popup_sell						= "판매"; 
		public static string _item_popup_ok							= "확인"; 
		
		/// <summary>
		/// manage_hero._expand holds the same text as a separate field.
		/// </summary>
		public static string _expand								= "+5칸 확장";
		public static string _success_expand						= "인벤토리 확장에 성공하였습니다.";  
		public static string _error_expand							= "인벤토리 확장에 실패하였습니다.";  
		public static string _error_not_enough_cost					= "비용이 부족 합니다.";   
		public static string _error_no_wearable_avatar				= "해당 아이템을 착용할 수 있는 캐릭터가 없습니다."; 
		
		/// <summary>
		/// Position is the enum's integer value, so entries must stay in the same order as
		/// ZENVOVIA.e_weapon; inserting or reordering an entry shifts every later label. Index 0 holds
		/// "NONE" for the zero value.
		/// </summary>
		private static string[] _z_string_to_weapon_type			= { "NONE", "칼과 방패", "한손검", "쌍검", "양손검", "해머", "너클", "듀얼건", "라이플", "활", "런처", "지팡이", "글러브", "완드" };
		/// <summary>
		/// Casts the enum straight to an index with no range check, so a value below zero or at or
		/// above the array length (14) throws IndexOutOfRangeException rather than returning a
		/// fallback.
		/// </summary>
		public static string get_weapon_type_string(ZENVOVIA.e_weapon p_weapon_type)
		{
			// Worked example: a p_weapon_type whose integer value is 2 returns the third entry. A
			// value of 13 returns the last entry, and 14 throws.
			return _z_string_to_weapon_type[(int)p_weapon_type];
		}
	}
	
	public class manage_hero {
		public static string _title									= "영웅관리"; 
		public static string _recommended_team						= "추천팀"; 
		public static string _team_organization						= "팀 구성";
		public static string _add_team								= "팀추가";
		public static string _team									= "팀"; 
		public static string _possession_hero						= "보유영웅";
		public static string _hero_storage							= "영웅 보관함"; 
		public static string _grade									= "등급";
		public static string _level									= "레벨";
		public static string _element								= "속성";
		public static string _leader_skill							= "리더스킬:";
		public static string _party_effect							= "파티 효과";
		public static string _team_spec								= "팀 능력치";
		/// <summary>
		/// The six _team_spec_ fields are numbered 1 to 6 rather than stored in an array. Code that
		/// loops over them has to name each field, so adding a seventh stat means adding both a
		/// field and a reference to it.
		/// </summary>
		public static string _team_spec_1							= "체력";
		public static string _team_spec_2							= "공격력";
		public static string _team_spec_3							= "방어력";
		public static string _team_spec_4							= "치명타";
		public static string _team_spec_5							= "치명률";
		public static string _team_spec_6							= "회피율";
		public static string _expand								= "+5칸 확장";
		public static string _party_effect_none						= "없음";
		public static string _success_expand_hero_slot				= "영웅 슬롯 확장에 성공하였습니다.";  
		public static string _error_expand_hero_slot				= "영웅 슬롯 확장에 실패하였습니다.";  
		public static string _success_expand_team_slot				= "팀 슬롯 확장에 성공하였습니다.";  
		public static string _error_expand_team_slot				= "팀 슬롯 확장에 실패하였습니다.";  
		public static string _error_not_enough_cost					= "비용이 부족합니다.";
	}

	public class pass_ticket_reward {
		/// <summary>
		/// _title and _title_1 each take one {0} argument, while _title_2 and the _acquired_ labels
		/// have no placeholder.
		/// </summary>
		public static string _title									= "소탕 {0}회 연속 사용";
		public static string _title_1								= "제 {0}회";
		public static string _title_2								= "추가 보상";
		public static string _acquired_coin							= "획득 골드"; 
		public static string _acquired_exp							= "획득 경험치"; 
		public static string _acquired_hero							= "획득 영웅"; 
		public static string _acquired_item							= "획득 아이템"; 
		public static string _failed_to_get							= "획득 실패"; 
	}
	
	public class pvp_enter {
		public static string _title									= "PVP";
		public static string _representative_party					= "대표파티";
		public static string _change_hero							= "영웅변경";
		public static string _myrank								= "내순위";
		public static string _victory								= "승리";
		public static string _defeat									= "패배";
		public static string _score									= "대전점수";
		/// <summary>
		/// pvp_enter repeats labels found in attack_village, such as _change_hero, with slightly
		/// different spacing, as independent fields.
		/// </summary>
		public static string _join_number							= "참여가능횟수";
		public static string _start_pvp								= "대전시작";
		public static string _battle_record_title					= "대전기록";
		public static string _reward								= "보상"; 
		public static string _total_ranking							= "전체랭킹"; 
		public static string _friend_ranking						= "친구랭킹"; 
		public static string _record								= "지난기록"; 
		
		public static string _err_fail_to_start						= "영웅대전 시작 실패하였습니다.";  
		public static string _err_fail_to_find_target				= "영웅대전 대상을 찾을 수 없습니다.";  
	}
	
	public class world_map {
		public static string _title									= "월드맵"; 
	}
	
	public class design_error {  
		/// <summary>
		/// Every design_error message starts with the same bracketed tag, which lets these messages
		/// be told apart from player-facing text. A new entry needs the tag written out again,
		/// because the class has no shared constant for it.
		/// </summary>
		public static string _no_set_id											= "[기획팀체크] 아바타에 세팅된 set id에 해당하는 데이터가 없습니다.";
		public static string _failed_to_find_dgs_key_string_in_buff_info		= "[기획팀체크] buff_str을 완성하는 과정에서 오류가 발생했습니다. buff_str의 param 타입에 맞는 정보를 buff info에서 얻지 못했습니다.";
		public static string _not_enough_dgs_parameter							= "[기획팀체크] buff_str를 완성하는 과정에서 제대로 얻은 param의 개수가 부족합니다."; 
		public static string _coin_is_invalid_dungeon_reward					= "[기획팀체크] 코인은 던전 보상으로 사용되지 않아야 합니다."; 
		public static string _failed_to_find_info_enemy_package					= "[기획팀체크] info_enemy_package를 찾을 수 없습니다."; 
		public static string _failed_to_find_info_enemy							= "[기획팀체크] info_enemy를 찾을 수 없습니다."; 	
		public static string _failed_to_find_info_avatar						= "[기획팀체크] info_avatar를 찾을 수 없습니다."; 
		public static string _failed_to_find_string_from_table					= "[기획팀체크] string table로 부터 string 정보를 찾을 수 없습니다."; 
	}
	
	public class dungeon_info_popup {
	}
	
	public class error {
	}
}
