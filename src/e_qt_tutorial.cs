/// <summary>
/// Tutorial steps are numbered purely by position: _e_pl_tut_none is 0, which is also the default
/// value, and the list runs to _e_hero_select at 57, the only member without the _e_pl_tut_ prefix.
/// No member holds a count or an invalid marker. The trailing comma after the last member is legal
/// C#. As listed, _e_pl_tut_gacha is 3 and _e_pl_tut_dungeon is 28; a new entry placed before them
/// would renumber both, along with every member after it.
/// </summary>
public enum e_qt_tutorial
{
    _e_pl_tut_none,

    _e_pl_tut_skill_slot,

    _e_pl_tut_lobby_shop,

    _e_pl_tut_gacha,

    _e_pl_tut_gacha_premium,

    _e_pl_tut_gacha_normal,

    _e_pl_tut_gacha_buy,

    _e_pl_tut_shop_drag,

    _e_pl_tut_hero_admin,

    _e_pl_tut_hero_back,

    _e_pl_tut_hero_info,

    _e_pl_tut_hero_growup,

    _e_pl_tut_hero_enchant,

    _e_pl_tut_hero_enchant_success,

    _e_pl_tut_dungeon_list,

    _e_pl_tut_dungeon_friends,

    _e_pl_tut_dungeon_result,

    _e_pl_tut_item_admin,

    _e_pl_tut_item_info,

    _e_pl_tut_shop_back,

    _e_pl_tut_gacha_buy_back,

    _e_pl_tut_hero_select_party,

    _e_pl_tut_hero_add_party,

    _e_pl_tut_team_admin,

    _e_pl_tut_team_recommend_party,

    _e_pl_tut_team_back,

    _e_pl_tut_team_save_party,

    _e_pl_tut_team_hero_select,

    _e_pl_tut_dungeon,

    _e_pl_tut_dungeon_ready_start,

    _e_pl_tut_dungeon_ready_friend,

    _e_pl_tut_dungeon_reward,

    _e_pl_tut_dungeon_back,

    _e_pl_tut_item_equip,

    _e_pl_tut_item_equip_select,

    _e_pl_tut_item_back,

    _e_pl_tut_hero_growup_select,

    _e_pl_tut_hero_growup_start,

    _e_pl_tut_hero_growup_success,

    _e_pl_tut_hero_growup_back,

    _e_pl_tut_hero_info_back,

    _e_pl_tut_user_levelup_back,

    _e_pl_tut_dungeon_select_back,

    _e_pl_tut_dungeon_select,

    _e_pl_tut_dungeon_info_ready,

    _e_pl_tut_episode_select_back,

    _e_pl_tut_episode_select,

    _e_pl_tut_episode_group_popup,

    _e_pl_tut_lobby_menu,

    _e_pl_tut_gacha_back,

    _e_pl_tut_dungeon_make_party,

    _e_pl_tut_hero_admin_back,

    _e_pl_tut_hero_skill,

    _e_pl_tut_hero_skill_levelup,

    _e_pl_tut_hero_enchant_rune,

    _e_pl_tut_hero_enchant_rune_equip,

    _e_pl_tut_gacha_result_close,

    _e_hero_select,
}
