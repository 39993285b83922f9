/// <summary>
/// Values are implicit ordinals starting at 0 with NullStateID. Inserting or reordering a member
/// renumbers every later state, so new states belong at the end.
/// </summary>
public enum StateID
{
	NullStateID,	// Use this ID to transition to the same state

    // AI
	idle,           // Do Nothing
    stand,          // Standby
    run       ,     // 빠른 속도로 흘러감
    beaten    ,     // 마비
    critical  ,     // 마비 - ( 치명타 )
    stun      ,     // 마비 - ( 기절 )
    knockdown ,     // 마비
    freeze    ,     // 마비 - ( 빙결 )
    knockback ,     // 마비 - ( 넉백 )
    dead      ,     // 마비
    casting   ,     // 캐스팅

    attack    ,     // 공격 다 한 상태
    ready     ,     // 공격 준비 중
    loop      ,     // 공격 준비 완료

    loop_move ,     // 공격 준비 완료 후 움직임

    action    ,     // 공격 진행 중

    trap_ready    ,   // 트랩 준비 중
    trap_loop     ,   // 트랩 준비 완료
    trap_loop_move,   // 트랩 준비 완료 후 움직임
    trap_action   ,   // 트랩 진행 중

    block     ,     // 블락
    evasion   ,     // 이베이젼
    regen     ,

	// for AI ( new )
	ai_waiting,
	ai_targeting,		// Detecting players
	ai_tracking,		// Track next to player
	ai_use_skill,		// Use skill
	ai_delay_skill,		// Waiting for skill delay
	ai_wandering,		// Move to slight range of original position
	ai_go_back,			// Go back to original position
	ai_beaten,
	ai_dead,			// Dead
	ai_flee,			// Running away when player is too close
	ai_find_area,		// Finding area that player can look
	ai_avoid,
    	ai_keep_dist,		// Keeping distance from player
	ai_control_moving,	



	// for dgs
	stage_start,
	stage_process,
	stage_end,
	stage_fail,

	/// <summary>
	/// stage_0 through stage_7 are consecutive, so stage_0 + n gives stage n for n from 0 to 7.
	/// </summary>
	stage_0,
	stage_1,
	stage_2,
	stage_3,
	stage_4,
	stage_5,
	stage_6,
	stage_7,


	qt_wait, // dlg시작하기 전에 대기중인 상태
	qt_start,
	qt_process,
	qt_end, // initState
	qt_complete,
	qt_fail,
	qt_update,
	qt_reward,
	qt_load_scene,

	// for dh
	rule_wait,
	rule_start,
	rule_select_turn,
	rule_roll_dice, 
	rule_move_char, 
	rule_sel_tile, 
	rule_structure, 
	rule_battle,
	rule_battle_roll_dice,
	rule_battle_def_roll_dice,
	rule_battle_atk, 
	rule_battle_def, 
	rule_battle_result,
	rule_roll_attack,
	rule_roll_defense,
	rule_roll_result,
	rule_process_map_char,
	rule_process_char_char,
	rule_process_char_map,
	rule_end,

	posture,
	ai_posture,

	ai_respawn,

	// buff to state
	blind,
	silence,
	petrify,
	electricshock,

	/// <summary>
	/// These AI counterparts of critical through knockback are separate members and not fixed
	/// offsets of them. Adding states between the two groups does not keep them aligned.
	/// </summary>
	ai_critical ,	// 마비 - ( 치명타 )
	ai_stun ,		// 마비 - ( 기절 )
	ai_knockdown ,	// 마비
	ai_freeze ,		// 마비 - ( 빙결 )
	ai_knockback ,	// 마비 - ( 넉백 )
	ai_blind,
	ai_silence,
	ai_petrify,
	ai_electricshock,
	ai_resurgent,
	ai_lock_target,	// ai 전투 종료를 위해 사용
	qt_hidden_quest,
	qt_remove_quest,
	ai_wait_end_scene_skill_effect,

	// appearance
	appearance,
	ai_appearance,
	sleep,
	ai_sleep,
};
