/// <summary>
/// Eight check kinds valued 0 to 7, from _e_none to _e_hud_reward.
/// </summary>
public enum e_sub_check_info
{
	_e_none,

	_e_clear_quest,

    _e_main_lobby,

    _e_player_level,

    _e_dungeon_list,

    _e_skill_mp,

    _e_gacha_result,

    _e_hud_reward
}
