public enum e_anim
{
	_e_idle = 0,
	_e_stand ,
	_e_run,
	_e_back,//뒤로 달리고		
	_e_left,
	_e_right,
	_e_beaten,
	_e_critical,
	_e_stun,
	_e_knockdown,
	_e_freeze,
	_e_knockback,
	_e_blind,
	_e_silence,
	_e_petrify,
	_e_electricshock,
	_e_dead,
	_e_casting,
	_e_attack,
	_e_ready,
	_e_loop,
	_e_loop_move,
	_e_action,
	_e_trap_ready,
	_e_trap_loop,
	_e_trap_loop_move,
	_e_trap_action,
	_e_block,
	_e_evasion ,
	_e_regen ,
	_e_posture,
	_e_respawn,
	_e_appearance,
	/// <summary>
	/// _e_max is 33, the count of animations before it, so it can size per-animation arrays.
	/// _e_invalid comes after it and falls outside that range.
	/// </summary>
	_e_max,
	_e_invalid ,
};
public enum e_armor_type
{
	_e_head = 0 , 
	_e_torso , 
	_e_hands , 
	_e_legs ,
	_e_feet , 
	/// <summary>
	/// _e_max is 5, the number of armor slots from head through feet.
	/// </summary>
	_e_max , 
	_e_invalid , 
};

public enum e_attend_reward_type
{
	e_reward,//보상정보
	e_notice,//공지
	e_vip_get,
	e_vip_notice,
	e_att_desc,
};

public enum e_avatar_list_type
{
	normal , 
	detail ,

};

public enum e_avatar_sort_by
{
	grade,
	level,
	enchant ,

};


public enum e_banned_word
{
	_all,
	_nick,
	_chat
};

public enum e_battle_pos
{
	_e_atk,
	_e_def,
	_e_max,
	_e_invalid,
};

public enum e_battle_result
{
	_e_ignore = 0,
	_e_battle , 
	_e_max , 
	_e_invalid , 
};

public enum e_buy_weapon_type
{
	_e_ignore = 0 , 
	_e_buy ,
	_e_max ,
	_e_invalid ,
};

public enum e_camera_type
{
    // 키 입력 이벤트에 의해 움직일 수 없고 캐릭터를 추적한다.
    _follow ,

    // 키 입력 이벤트에 의해 움직일 수 없고 임의로 이동한다.
    _force ,

    // 키 입력 이벤트에 의해 움직일 수 있는 모드( 이 모드에서는 캐릭터를 추적하고 싶을 경우 캐릭터에게 입력을 준다. )
    _switch,
};


public enum e_char_group
{
    _e_monk = 0 ,
    _e_thief ,
    _e_warrior ,
    _e_wizard, 
    /// <summary>
    /// _e_max is 4, the number of character groups.
    /// </summary>
    _e_max,
    _e_invaild ,
};

public enum e_check_popup_type
{
	pvp_new_best_record ,

};

public enum e_construction_type
{
	_e_ignore = 0,
	_e_create,
	_e_upgrade,
	_e_change,
	_e_max,
	_e_invalid,
};

public enum e_consum_type
{
	_e_hp = 0 , 
	_e_mana , 
	_e_buff , 
	_e_skill , 
	/// <summary>
	/// _e_max is 4, the number of consumable kinds from hp through skill.
	/// </summary>
	_e_max , 
	_e_invalid , 
};

public enum e_container_team_type
{
    /// <summary>
    /// 아무 팀에도 속해있지 않은 무소속 (ui slot 컨테이너 팀 옵션)
    /// </summary>
    none,

    /// <summary>
    /// 아군팀
    /// </summary>
    our_troops,

    /// <summary>
    /// 적팀
    /// </summary>
    enemy,
};

public enum e_crusader_select_difficulty_error
{
	none,
	exceed_available_matching_count,
	no_opponent,
};

public enum e_ctl_type
{
	_e_char = 0 , 
	_e_npc , 
	_e_max , 
	_e_invalid , 
};

public enum e_cube_type 
{
	/// <summary>
	/// Here _e_invalid is 0, so a default value is invalid. Valid types run from 1 up to _e_max,
	/// which is 16.
	/// </summary>
	_e_invalid = 0,

	_e_palace ,			//왕궁
	_e_prison ,			//감옥
	_e_portal ,			//포탈
	_e_item ,			//해골

	_e_gateway ,		//던전
	_e_monastery ,		//수도원
	_e_thieves_guild ,	//길드
	_e_budokan_guild ,	//길드
	_e_magic_guild ,	//길드
	_e_scripture ,		//성경

	_e_black_market ,	//잡화상
	_e_smithy ,			//대장간
	_e_magic_fountain ,

	_e_battle_field , 
	_e_boss ,
	_e_max ,	
};
public enum e_dgs_inter
{
	_normal = 0 , 
	_portrait_left , 
	_portrait_right , 
	_portrait_center , 
	_qt_dlg ,
	_max , 
	_invalid , 
};
public enum e_dgs_path
{
	_path = 0 , 
	_spawn , 
};

public enum e_dgs_type
{
	_normal = 0 , 
	_select , 
	_end , 
	_max , 
	_invalid , 

};


public enum e_equip_state
{
    //착용안함
    none,

    //착용중
    equiped,

    //장착가능
    can_equip,

    //조합가능
    can_combine,

    //재료부족
    no_material,
};


public enum e_error_room
{
	_e_enable,
	_e_match_team,
	/// <summary>
	/// _e_count is 2, the number of members before it.
	/// </summary>
	_e_count
}

public enum e_error_type
{
	// 에러 없다.
	no_error,

	//max_waitng_time 내에 응답이 없다.
	fail_to_get_server_response_in_max_waiting_time,
}

public enum e_event_move
{
	_e_arrive = 0  , 
	_e_crossroads , 
	_e_start , 
	_e_goal , 
	_e_item , 
	_e_enemy , 
	_e_battle , 
	_e_max , 
	_e_invalid , 
};

public enum e_friendship
{
    /// <summary>
    /// _e_invalid is 0 here, while in most enums in this file it follows _e_max. A default value
    /// therefore reads as invalid.
    /// </summary>
    _e_invalid = 0,
    _e_friend,
    _e_enemy,
    _e_max,
};

public enum e_game_content_type
{
	/// <summary>
	/// aos room, 일반 room
	/// </summary>
	none,
	/// <summary>
	/// pvp
	/// </summary>
	pvp,
	/// <summary>
	/// team pvp
	/// </summary>
	tpvp,
};


public enum e_game_event
{
	//게임에 대한 활성화 상태
	e_multi_exp_event ,//경험치 보너스
	e_stamina_give_event ,//스테미나 주는 이벤트
	e_wave_content_block_event ,//웨이브 컨텐츠는 하루... 플레이를 막는 이벤트		
};

public enum e_game_log
{
	e_shop,
	e_cash_item,
	e_item_consume,
	e_item_equip,
	e_strength,
	e_stamina,
	e_dungeon,
	e_skill,
	e_quest,
	e_level_up,
	e_wave,
	e_cash_shop,
	e_cheat,
	e_ccu,
	e_invalid,
}

public enum e_game_notice
{
	e_managent,
	e_gotcha,
	e_strength,
}

public enum e_game_page
{
	/// <summary>
	/// Values start at 1, so 0 matches no page.
	/// </summary>
	NOT_ACCESS = 1,
	CHAR_CREATE_PAGE,
	GAME_LOBBY,
	ZONE_LOBBY,
	IN_GAME,
}

public enum e_gift_method
{
	invalid = 0,
	everytime_gift_method = 1,   // 무시
	onetime_gift_method,		// 선물 경품에 대한 루프 소탕후 경험치 및 보상 가능( 정찰시. )
}

public enum e_gift_type
{
	_e_item =0 , 
	_e_gold , 
	_e_cash , 
	_e_stamina ,
	/// <summary>
	/// This enum has no max entry, and _e_invalid (4) directly follows the last gift type.
	/// </summary>
	_e_invalid ,
};

public enum e_gmoney_type
{
	_e_gold = 0 , 
	_e_cash , 
    _e_regen,
	_e_potion , 
	_e_resale , 
	_e_infinite, 
	_e_stamina ,
	_e_slot ,
	_e_inven_op ,
	_e_roulette ,

	/// <summary>
	/// _e_max is 10, counting gold through roulette.
	/// </summary>
	_e_max , 
	_e_invalid,
};

public enum e_gs_connection_type
{
	FIRST_CONNECTION ,
	CONNECTION,
	RECONNECTION,
	GS_CHANGE_CONNECTION,
	RECOVERY_CONNECTION,	// 일시적으로 connection 을 이루지 못할 경우.
};

public enum e_hand_type
{
	_e_none = 0 , 
	_e_one_hand , 
	_e_two_hand , 
	_e_dual_wield , 
	_e_max , 
	_e_invalid , 
};

public enum e_ignore_beaten
{
	// 스킬을 체크하여 해당 상황시 스킬이 취소됨.
	// 평타는 준비중일때만.
	_e_beaten = 0 , 

	_e_critical , 
	_e_knock_down , 
	_e_stun , 
	_e_freeze , 
};

public enum e_item_category
{
	none = 0 ,

	avatar ,//장착이 가능한 아이템들
	item ,//그밖에 아이템들
	consume_item ,//소비되는 아이템들
	
};

public enum e_item_chg_type
{
	_e_none = 0 , 
	_e_replace , 
	_e_attach , 
	_e_max , 
	_e_invalid , 
};


public enum e_item_grade
{
	_max = 0 , 
};

public enum e_item_op_group
{
	_e_invalid = 0 , 
	_e_dmg_armor ,
	_e_attribute , 
	_e_resist ,
	_e_status , 
	_e_life , 
	_e_mana , 
	_e_critical , 
}


public enum e_item_option
{
	_e_damage = 0 , 
	_e_armor,
	_e_fire ,
	_e_cold , 
	_e_lightning , 
	_e_poison , 
	_e_resist_fire , 
	_e_resist_cold , 
	_e_resist_lightning , 
	_e_resist_poison , 
	_e_strength , 
	_e_dexterity , 
	_e_intelligence , 
	_e_vitality , 
	_e_life , 
	_e_mana , 
	_e_critical , 
	/// <summary>
	/// max is 17, the count of single options from damage through critical. _e_all (18) and invalid
	/// (19) come after it, so loops bounded by max never reach them.
	/// </summary>
	max , 
	_e_all , 
	invalid , 
};


public enum e_item_type
{
	_e_char = 0 , 
	_e_weapon , 
	_e_armor , 
	_e_accessories , 
	_e_set , 
	_e_material , 
	_e_cunsumable , 
	_e_max , 
	_e_invalid ,
};

public enum e_kakao_msg_type
{
	e_invite_msg,
	e_stamina_msg,
};


public enum e_language_type
{
	/// <summary>
	/// _e_def and _e_auto come before the concrete languages, which run from 2 to 6. _e_max is 7.
	/// </summary>
	_e_def = 0 , 
	_e_auto , 
	_e_ko , 
	_e_idn , 
	_e_en , 
	_e_jp , 
	_e_ch , 
	_e_max , 
};

public enum e_lobby_type
{
	char_base = 0 , 
	lobby_2d , 
	lobby_3d ,
};
