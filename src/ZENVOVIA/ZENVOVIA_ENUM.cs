/*
 * Declares enumerations whose members all carry explicit int values, so reordering members leaves
 * every number unchanged. e_constant is an unbroken run of indexes from 0 to 224; the other enums
 * describe elements, weapons, skills, targets, drops, quest kinds, costs and grades. Several share
 * value patterns, such as NONE, OPEN and CLOSE at 0, 1 and 2 in three enums, and element-ordered
 * blocks in e_target. Some names match enums in FenteRio but carry different numbers, so casting a
 * value between the two namespaces changes its name.
 */
namespace ZENVOVIA
{
    /// <summary>
    /// OPEN 1 and CLOSE 2 match e_figure_view_type and e_release number for number, so an int taken
    /// from one keeps its name when cast to another.
    /// </summary>
    public enum e_collection_type : int
    {
        NONE = 0,
        OPEN = 1,
        CLOSE = 2,
    }

    /// <summary>
    /// The run from 0 to 224 has no gaps, so there are 225 members and
    /// (int)CONSTANT_OUTLANDPORTAL_OPEN_LEVEL6 is 224. A new entry needs a fresh number, because
    /// reusing one makes two names compare equal.
    /// </summary>
    public enum e_constant : int
    {
        CONSTANT_PVE_HITRATE_LEVELGAP_CORRECTION = 0,
        CONSTANT_PVE_DAMAME_LEVELGAP_CORRECTION = 1,
        CONSTANT_MIN_PVE_LEVELGAP_CORRECTION = 2,
        CONSTANT_PVE_LEVELGAP_WEIGHT = 3,
        CONSTANT_REWARD_SELECT_COST_CASH = 4,
        /// <summary>
        /// The first-pick entries take 5 to 7 and the second-pick entries 8 and 9; the second group
        /// starts at _SND_2, so no _SND_1 entry exists.
        /// </summary>
        CONSTANT_REWARD_SELECT_PROB_FIRST_1 = 5,
        CONSTANT_REWARD_SELECT_PROB_FIRST_2 = 6,
        CONSTANT_REWARD_SELECT_PROB_FIRST_3 = 7,
        CONSTANT_REWARD_SELECT_PROB_SND_2 = 8,
        CONSTANT_REWARD_SELECT_PROB_SND_3 = 9,
        CONSTANT_SELL_GRADE_WEIGHT = 10,
        CONSTANT_SELL_LEVEL_WEIGHT = 11,
        CONSTANT_SELL_ENCHANT_WEIGHT = 12,
        CONSTANT_AVATAR_SELL_GRADE_WEIGHT = 13,
        CONSTANT_AVATAR_SELL_LEVEL_WEIGHT = 14,
        CONSTANT_AVATAR_SELL_ENCHANT_WEIGHT = 15,
        CONSTANT_ITEM_SELL_GRADE_WEIGHT = 16,
        CONSTANT_ITEM_SELL_ENCHANT_WEIGHT = 17,
        CONSTANT_EXP_TRANSMIT_RATIO = 18,
        CONSTANT_LUCKY_EXP_PROB = 19,
        CONSTANT_LUCKY_EXP_MULI_WEIGHT = 20,
        CONSTANT_LUCKY_EXP_SAME_ELEMENT_WEIGHT = 21,
        CONSTANT_TRANSCEND_LEVELMAX_WEIGHT = 22,
        CONSTANT_ENEMY_NORMAL_SIZE_WEIGHT = 23,
        CONSTANT_ENEMY_BOSS_SIZE_WEIGHT = 24,
        CONSTANT_HIDDEN_FIND_PROB_NORMAL = 25,
        CONSTANT_HIDDEN_FIND_PROB_HARD = 26,
        CONSTANT_HIDDEN_NORMAL_TIMER_SEC = 27,
        CONSTANT_HIDDEN_HARD_TIMER_SEC = 28,
        CONSTANT_CHARGE_STAMINA_COUNT = 29,
        CONSTANT_CHARGE_STAMINA_INTERVAL = 30,
        CONSTANT_CHARGE_ENERGY_COUNT = 31,
        CONSTANT_CHARGE_ENERGY_INTERVAL = 32,
        CONSTANT_DROP_REWARD_COIN_WEIGHT = 33,
        CONSTANT_EVENT_VERSION = 34,
        CONST_GACHA_PROUD_ITEM_MIN_GRADE = 35,
        CONST_GACHA_PROUD_AVATAR_MIN_GRADE = 36,
        CONSTANT_MAX_INVEN_TEAM = 37,
        CONSTANT_MAX_INVEN_AVATAR = 38,
        CONSTANT_MAX_INVEN_ITEM = 39,
        CONSTANT_SHOP_VERSION = 40,
        /// <summary>
        /// The HERO_SHOP and ITEM_SHOP entries carry an _01 suffix with no _02 partner; only
        /// POINT_SHOP_RESET_TIME has both, _01 at 46 and _02 at 47.
        /// </summary>
        CONSTANT_HERO_SHOP_RESET_TIME_01 = 41,
        CONSTANT_HERO_SHOP_RESET_COST_01 = 42,
        CONSTANT_ITEM_SHOP_RESET_TIME_01 = 43,
        CONSTANT_ITEM_SHOP_RESET_COST_01 = 44,
        CONSTANT_POINT_SHOP_VERSION = 45,
        CONSTANT_POINT_SHOP_RESET_TIME_01 = 46,
        CONSTANT_POINT_SHOP_RESET_TIME_02 = 47,
        CONSTANT_POINT_SHOP_RESET_TERM = 48,
        CONSTANT_POINT_SHOP_RESET_COST = 49,
        CONSTANT_POINT_SHOP_SLOT_NUMBER_PVP = 50,
        CONSTANT_POINT_SHOP_SLOT_NUMBER_RVR = 51,
        CONSTANT_POINT_SHOP_SLOT_NUMBER_HERO = 52,
        CONSTANT_POINT_SHOP_SLOT_NUMBER_ITEM = 53,
        CONSTANT_POINT_SHOP_SLOT_NUMBER_ETC = 54,
        /// <summary>
        /// The SHOP_EXPAND_INVEN entries 55 to 57 follow the order TEAM, AVATAR, ITEM, the same as
        /// MAX_INVEN at 37 to 39 and DEFAULT_INVEN at 170 to 172, so in each group AVATAR is the
        /// first value plus 1.
        /// </summary>
        CONSTANT_SHOP_EXPAND_INVEN_TEAM_00 = 55,
        CONSTANT_SHOP_EXPAND_INVEN_AVATAR_00 = 56,
        CONSTANT_SHOP_EXPAND_INVEN_ITEM_00 = 57,
        CONST_PVP_MATCHEABLE_AVATAR_MIN_COUNT = 58,
        CONST_PVP_CORRECTION_BATTLE_COUNT = 59,
        CONST_PVP_CORRECTION_RATING_POINT_MAG = 60,
        CONST_PVP_TOP_RANK_COUNT = 61,
        CONSTANT_PVP_OPEN_LEVEL = 62,
        CONSTANT_PVP_COOLTIME_SEC = 63,
        CONSTANT_PVP_DAILY_TRY_COUNT = 64,
        CONSTANT_PVP_RANKBOARD_MAX_COUNT = 65,
        CONSTANT_PVP_SHOP_RESET_TIME = 66,
        CONSTANT_PVP_SHOP_REFRESH_COST = 67,
        CONSTANT_PVP_TIMEOUT_SEC = 68,
        CONSTANT_PVP_RESET_HOUR = 69,
        CONSTANT_PVP_REFRESH_COOLTIME = 70,
        CONSTANT_TPVP_USERLEVEL_MIN = 71,
        CONSTANT_TPVP_CHARLEVEL_MIN = 72,
        CONSTANT_TPVP_COOLTIME_SEC = 73,
        CONSTANT_TPVP_RESET_HOUR = 74,
        CONSTANT_TPVP_PARTY_MAX_COUNT = 75,
        CONSTANT_TPVP_RANKBOARD_MAX_COUNT = 76,
        CONSTANT_TPVP_TIMEOUT_SEC = 77,
        CONSTANT_TPVP_DAILY_TRY_COUNT = 78,
        CONSTANT_TPVP_OPEN_LEVEL = 79,
        /// <summary>
        /// The RVR entries mix two prefixes, CONST_ for 80 to 87 and CONSTANT_ for 88 to 99, so the
        /// prefix does not mark a separate numeric block.
        /// </summary>
        CONST_RVR_ATTACK_WIN_POINT = 80,
        CONST_RVR_ATTACK_LOSE_POINT = 81,
        CONST_RVR_DEFENCE_WIN_POINT = 82,
        CONST_RVR_DEFENCE_LOSE_POINT = 83,
        CONST_RVR_MATCHEABLE_PLAYER_MIN_LEVEL = 84,
        /// <summary>
        /// MIN and MAX sit as adjacent pairs, here 85 and 86, as with the INVASION range at 127 and
        /// 128 and the crusader matching values at 104 and 105.
        /// </summary>
        CONST_RVR_MATCHING_PLAYER_LEVEL_RANGE_MIN = 85,
        CONST_RVR_MATCHING_PLAYER_LEVEL_RANGE_MAX = 86,
        CONST_RVR_PROTECTION_HOUR = 87,
        CONSTANT_RVR_WIN_MIN = 88,
        CONSTANT_RVR_WIN_MAX = 89,
        CONSTANT_RVR_DEFEAT_MIN = 90,
        CONSTANT_RVR_DEFEAT_MAX = 91,
        CONSTANT_RVR_INTERVAL = 92,
        CONSTANT_RVR_WIN_DEFAULT = 93,
        CONSTANT_RVR_DEFEAT_DEFAULT = 94,
        CONSTANT_RVR_WIN_DOUBLE_POINT_MAG = 95,
        CONSTANT_RVR_DEFEAT_DOUBLE_POINT_MAG = 96,
        CONSTANT_RVR_DOUBLE_POINT_TIME_HOUR = 97,
        CONSTANT_RVR_DOUBLE_POINT_GIVE_PLAY_COUNT = 98,
        CONSTANT_RVR_TOP_RANK_COUNT = 99,
        CONSTANT_CRUSADER_RESET_TIME = 100,
        CONSTANT_CRUSADER_USER_LEVEL = 101,
        CONSTANT_CRUSADER_REWARD_HONOR = 102,
        CONSTANT_CRUSADER_MATCHING_VALUE_REFRESH_HOUR = 103,
        CONSTANT_CRUSADER_MATCHING_VALUE_MIN = 104,
        CONSTANT_CRUSADER_MATCHING_VALUE_MAX = 105,
        CONSTANT_CRUSADER_TOTAL_STAGE = 106,
        CONSTANT_CRUSADER_MATCHING_SHUFFLE_SECTOR_COUNT = 107,
        CONSTANT_CRUSADER_AVA_LEVEL = 108,
        CONSTANT_PLUNDER_STAMINA_DEFALUT = 109,
        CONSTANT_PLUNDER_STAMINA_COST = 110,
        CONSTANT_DIG_A_RESOURCE_SMALL_TIME = 111,
        CONSTANT_DIG_A_RESOURCE_MEDIUM_TIME = 112,
        CONSTANT_DIG_A_RESOURCE_BIG_TIME = 113,
        /// <summary>
        /// Each PLUNDER_SEARCHING_n equals 113 + n, so _1 is 114 and _10 is 123.
        /// </summary>
        CONSTANT_PLUNDER_SEARCHING_1 = 114,
        CONSTANT_PLUNDER_SEARCHING_2 = 115,
        CONSTANT_PLUNDER_SEARCHING_3 = 116,
        CONSTANT_PLUNDER_SEARCHING_4 = 117,
        CONSTANT_PLUNDER_SEARCHING_5 = 118,
        CONSTANT_PLUNDER_SEARCHING_6 = 119,
        CONSTANT_PLUNDER_SEARCHING_7 = 120,
        CONSTANT_PLUNDER_SEARCHING_8 = 121,
        CONSTANT_PLUNDER_SEARCHING_9 = 122,
        CONSTANT_PLUNDER_SEARCHING_10 = 123,
        CONSTANT_INVASION_OPEN_LEVEL = 124,
        CONSTANT_INVASION_AVATAR_LEVEL = 125,
        CONSTANT_INVASION_STAMINA_CHARGE = 126,
        CONSTANT_INVASION_MATCHING_PLAYER_LEVEL_RANGE_MIN = 127,
        CONSTANT_INVASION_MATCHING_PLAYER_LEVEL_RANGE_MAX = 128,
        CONST_BUDDY_SUMMON_COOL_TIME_HOUR = 129,
        CONST_BUDDY_GIFT_HONOR_POINT = 130,
        CONST_BUDDY_GIFT_HONOR_COOL_TIME_HOUR = 131,
        /// <summary>
        /// The bead stars 1 to 6 take 132 to 137, followed by five blocks of six gacha stars.
        /// </summary>
        CONSTANT_ATTRIBUTE_BEAD_STAR_1 = 132,
        CONSTANT_ATTRIBUTE_BEAD_STAR_2 = 133,
        CONSTANT_ATTRIBUTE_BEAD_STAR_3 = 134,
        CONSTANT_ATTRIBUTE_BEAD_STAR_4 = 135,
        CONSTANT_ATTRIBUTE_BEAD_STAR_5 = 136,
        CONSTANT_ATTRIBUTE_BEAD_STAR_6 = 137,
        /// <summary>
        /// Each gacha block equals its first value plus star minus 1, e.g. WATER_STAR_4 is 156 + 3
        /// = 159. The blocks start LIGHT 138, DARK 144, TREE 150, WATER 156, FIRE 162, an order
        /// unlike e_elem, where FIRE is 1, so no block can be found by multiplying an e_elem value.
        /// </summary>
        CONSTANT_ATTRIBUTE_GHACA_LIGHT_STAR_1 = 138,
        CONSTANT_ATTRIBUTE_GHACA_LIGHT_STAR_2 = 139,
        CONSTANT_ATTRIBUTE_GHACA_LIGHT_STAR_3 = 140,
        CONSTANT_ATTRIBUTE_GHACA_LIGHT_STAR_4 = 141,
        CONSTANT_ATTRIBUTE_GHACA_LIGHT_STAR_5 = 142,
        CONSTANT_ATTRIBUTE_GHACA_LIGHT_STAR_6 = 143,
        CONSTANT_ATTRIBUTE_GHACA_DARK_STAR_1 = 144,
        CONSTANT_ATTRIBUTE_GHACA_DARK_STAR_2 = 145,
        CONSTANT_ATTRIBUTE_GHACA_DARK_STAR_3 = 146,
        CONSTANT_ATTRIBUTE_GHACA_DARK_STAR_4 = 147,
        CONSTANT_ATTRIBUTE_GHACA_DARK_STAR_5 = 148,
        CONSTANT_ATTRIBUTE_GHACA_DARK_STAR_6 = 149,
        CONSTANT_ATTRIBUTE_GHACA_TREE_STAR_1 = 150,
        CONSTANT_ATTRIBUTE_GHACA_TREE_STAR_2 = 151,
        CONSTANT_ATTRIBUTE_GHACA_TREE_STAR_3 = 152,
        CONSTANT_ATTRIBUTE_GHACA_TREE_STAR_4 = 153,
        CONSTANT_ATTRIBUTE_GHACA_TREE_STAR_5 = 154,
        CONSTANT_ATTRIBUTE_GHACA_TREE_STAR_6 = 155,
        CONSTANT_ATTRIBUTE_GHACA_WATER_STAR_1 = 156,
        CONSTANT_ATTRIBUTE_GHACA_WATER_STAR_2 = 157,
        CONSTANT_ATTRIBUTE_GHACA_WATER_STAR_3 = 158,
        CONSTANT_ATTRIBUTE_GHACA_WATER_STAR_4 = 159,
        CONSTANT_ATTRIBUTE_GHACA_WATER_STAR_5 = 160,
        CONSTANT_ATTRIBUTE_GHACA_WATER_STAR_6 = 161,
        CONSTANT_ATTRIBUTE_GHACA_FIRE_STAR_1 = 162,
        CONSTANT_ATTRIBUTE_GHACA_FIRE_STAR_2 = 163,
        CONSTANT_ATTRIBUTE_GHACA_FIRE_STAR_3 = 164,
        CONSTANT_ATTRIBUTE_GHACA_FIRE_STAR_4 = 165,
        CONSTANT_ATTRIBUTE_GHACA_FIRE_STAR_5 = 166,
        CONSTANT_ATTRIBUTE_GHACA_FIRE_STAR_6 = 167,
        CONSTANT_ATTACKED_RATIO = 168,
        CONSTANT_BE_ATTACKED_RATIO = 169,
        CONSTANT_DEFAULT_INVEN_TEAM = 170,
        CONSTANT_DEFAULT_INVEN_AVATAR = 171,
        CONSTANT_DEFAULT_INVEN_ITEM = 172,
        CONSTANT_SPECIAL_RESET_TIME = 173,
        CONSTANT_PASS_TICKET_MAX_COUNT = 174,
        CONSTANT_VIP_PAY_MAIL_SEND_HOUR = 175,
        CONSTANT_EPISODE_OPEN_LEVEL = 176,
        CONSTANT_TUTORIAL_INSTANT_EPISODE = 177,
        CONSTANT_SAME_AVATAR_ADD_SOUL_ENERGY = 178,
        CONSTANT_AVA_LEVEL_COEFFICIENT = 179,
        /// <summary>
        /// AVA_LEVEL_VALUEn equals 179 + n, so VALUE1 is 180 and VALUE4 is 183.
        /// </summary>
        CONSTANT_AVA_LEVEL_VALUE1 = 180,
        CONSTANT_AVA_LEVEL_VALUE2 = 181,
        CONSTANT_AVA_LEVEL_VALUE3 = 182,
        CONSTANT_AVA_LEVEL_VALUE4 = 183,
        CONSTANT_CHARGE_SP_MAX = 184,
        CONSTANT_CHARGE_SP_COUNT = 185,
        CONSTANT_CHARGE_SP_INTERVAL = 186,
        CONSTANT_DEFAULT_HIREDSOLDIER_TIME = 187,
        CONSTANT_INIT_SEQUENCE_QUEST_INDEX = 188,
        CONSTANT_INIT_TUTORIAL_QUEST_INDEX = 189,
        CONSTANT_MAIL_STORAGE_TIME_HOUR_PVP_REWARD = 190,
        CONSTANT_CALC_HIT_RATE_LEVEL_WEIGHT = 191,
        CONSTANT_CALC_HIT_RATE_LEVEL_CORRECTION = 192,
        CONSTANT_PARTY_MEMBER_MAX_COUNT = 193,
        CONSTANT_MAIL_STORAGE_TIME_HOUR_MERCENARY_HIRED_REWARD = 194,
        CONSTANT_DAILY_MISSION_RESET_HOUR = 195,
        CONSTANT_MAX_FRIENDS = 196,
        CONSTANT_MAX_FRIENDS_REQUEST = 197,
        CONSTANT_MAX_FRIENDS_ADD = 198,
        CONSTANT_PVP_HISTORY_MAX_COUNT = 199,
        CONSTANT_PVP_HISTORY_KEEP_PERIOD_DAY = 200,
        CONSTANT_TPVP_HISTORY_MAX_COUNT = 201,
        CONSTANT_TPVP_HISTORY_KEEP_PERIOD_DAY = 202,
        CONSTANT_ATTENDANCE_EVENT_MAX_DAY = 203,
        CONSTANT_ATTENDANCE_EVENT_RESET_HOUR = 204,
        CONSTANT_TRIALS_OPEN_LEVEL = 205,
        CONSTANT_WEEKLY_OPEN_LEVEL = 206,
        CONSTANT_GUILD_OPEN_USER_LEVEL = 207,
        CONSTANT_GUILD_MEMBER_MAX = 208,
        CONSTANT_GUILD_OPEN_CASH = 209,
        CONSTANT_HERO_SELECT = 210,
        CONSTANT_GUILD_MEMBER_REQUEST_ADMISSION_MAX = 211,
        CONSTANT_GUILD_POINT_MAX = 212,
        CONSTANT_USER_MAX_LEVEL = 213,
        CONSTANT_GUILD_POINT_MEMBER_MAX = 214,
        CONSTANT_MAIL_STORAGE_TIME_HOUR_FIRST_PURCHASE = 215,
        /// <summary>
        /// The adjacent entries 216 and 217 carry different units in their names, MSEC and HOUR.
        /// </summary>
        CONSTANT_MAIL_STORAGE_TIME_MSEC_VIP_PAY = 216,
        CONSTANT_MAIL_STORAGE_TIME_HOUR_VIP_PAY = 217,
        CONSTANT_OUTLANDPORTAL_AVATAR_LEVEL = 218,
        /// <summary>
        /// OPEN_LEVEL is 219, and OPEN_LEVEL2 to OPEN_LEVEL6 take 220 to 224, so level n (n from 2)
        /// sits at 218 + n.
        /// </summary>
        CONSTANT_OUTLANDPORTAL_OPEN_LEVEL = 219,
        CONSTANT_OUTLANDPORTAL_OPEN_LEVEL2 = 220,
        CONSTANT_OUTLANDPORTAL_OPEN_LEVEL3 = 221,
        CONSTANT_OUTLANDPORTAL_OPEN_LEVEL4 = 222,
        CONSTANT_OUTLANDPORTAL_OPEN_LEVEL5 = 223,
        CONSTANT_OUTLANDPORTAL_OPEN_LEVEL6 = 224,
    }

    /// <summary>
    /// RARE is 1 here but 2 in e_weapon_rare, where 0 is NONE, so casting a grade from here to
    /// e_weapon_rare turns RARE into BASIC.
    /// </summary>
    public enum e_consume_item_grade : int
    {
        NORMAL = 0,
        RARE = 1,
        EPIC = 2,
        LEGEND = 3,
    }

    /// <summary>
    /// Its only member, CONSUME, is 0 and so is also the default value.
    /// </summary>
    public enum e_consume_item_type : int
    {
        CONSUME = 0,
    }

    /// <summary>
    /// Runs from NONE 0 to ENERGY 5; FenteRio.e_cost_type ends at CASH and has no STAMINA or
    /// ENERGY.
    /// </summary>
    public enum e_cost_type : int
    {
        NONE = 0,
        CASH = 1,
        COIN = 2,
        HONOR = 3,
        STAMINA = 4,
        ENERGY = 5,
    }

    public enum e_damage : int
    {
        NORMAL = 0,
        CRITICAL = 1,
    }

    public enum e_damage_desc : int
    {
        BEATEN = 0,
        UP_HP = 1,
        REVERSE_ELE_UP = 2,
        REVERSE_ELE_DOWN = 3,
        DEFLECT = 4,
        INVINCIBLE = 5,
    }

    /// <summary>
    /// ALL 0 and DEFAULT 6 bracket the five element values 1 to 5, and e_target's element targets
    /// follow the same FIRE-to-DARK order.
    /// </summary>
    public enum e_elem : int
    {
        ALL = 0,
        FIRE = 1,
        WATER = 2,
        WOOD = 3,
        LIGHT = 4,
        DARK = 5,
        DEFAULT = 6,
    }

    public enum e_enemy_type : int
    {
        NONE = 0,
        NORMAL = 1,
        REPEAT_ACT_BOSS = 2,
        HIDDEN_NORMAL_BOSS = 3,
        HIDDEN_HARD_BOSS = 4,
        REPEAT_STAGE_BOSS = 5,
    }

    public enum e_figure_view_type : int
    {
        NONE = 0,
        OPEN = 1,
        CLOSE = 2,
    }

    public enum e_first_purchase_type : int
    {
        NONE = 0,
        ACCOUNT = 1,
        DAY = 2,
    }

    /// <summary>
    /// No NONE member exists, so AVATAR, at 0, is the default; ALL at 2 sits between ITEM and
    /// CONSUME.
    /// </summary>
    public enum e_guarantee_drop_type : int
    {
        AVATAR = 0,
        ITEM = 1,
        ALL = 2,
        CONSUME = 3,
    }

    public enum e_guarantee_type : int
    {
        NONE = 0,
        GTE = 1,
        EQUAL = 2,
    }

    public enum e_interface_target : int
    {
        NONE = 0,
        SELF = 1,
        TARGET_ANY = 2,
        TARGET_ENEMY = 3,
        TARGET_PARTY = 4,
    }

    public enum e_item_equip : int
    {
        NONE = 0,
        WEAPON = 1,
        SOCKET = 2,
    }

    public enum e_object_type : int
    {
        AVATAR = 0,
        TOWER = 1,
        NEXUS = 2,
    }

    /// <summary>
    /// AVATAR 0 and ITEM 1 match e_guarantee_drop_type; from 2 on the two differ, with GACHAPON
    /// here and ALL there.
    /// </summary>
    public enum e_package_drop : int
    {
        AVATAR = 0,
        ITEM = 1,
        GACHAPON = 2,
        COIN = 3,
        PASS_TICKET = 4,
        CONSUME = 5,
    }

    public enum e_portrait_type : int
    {
        A = 0,
        B = 1,
        C = 2,
        D = 3,
        E = 4,
    }

    /// <summary>
    /// EVENT_SCENE takes 0 and so is also the default value; the numbers run without gaps up to 17.
    /// </summary>
    public enum e_quest_type : int
    {
        EVENT_SCENE = 0,
        TUTORIAL = 1,
        REPEAT_QUEST = 2,
        SCENARIO_QUEST = 3,
        USER_QUEST = 4,
        HIDDEN_QUEST = 5,
        DAILY_MISSION = 6,
        WEEKLY_MISSION = 7,
        SUCCESSIVE_MISSION = 8,
        EVENT_MISSION = 9,
        USER_PVP = 10,
        USER_TPVP = 11,
        EPISODE_QUEST = 12,
        WEEKLY_QUEST = 13,
        EVENT_QUEST = 14,
        TRIAL_QUEST = 15,
        INVASION_QUEST = 16,
        CRUSADER_QUEST = 17,
    }

    public enum e_release : int
    {
        NONE = 0,
        OPEN = 1,
        CLOSE = 2,
    }

    /// <summary>
    /// Each GACHA_ value is its plain counterpart plus 3: GACHA_AVA 4 = AVATAR 1 + 3, GACHA_ITEM 5
    /// = ITEM 2 + 3, GACHA_CONSUME 6 = CONSUME 3 + 3.
    /// </summary>
    public enum e_reward_value_type : int
    {
        NONE = 0,
        AVATAR = 1,
        ITEM = 2,
        CONSUME = 3,
        GACHA_AVA = 4,
        GACHA_ITEM = 5,
        GACHA_CONSUME = 6,
    }

    public enum e_sethero_type : int
    {
        NORMAL = 0,
        COLLABO = 1,
        TOP = 2,
    }

    /// <summary>
    /// BASE is 0, so a zeroed field reads as BASE.
    /// </summary>
    public enum e_skill_equip : int
    {
        BASE = 0,
        LEADER = 1,
        ACTIVE = 2,
        PASSIVE = 3,
        SUBELEMENT = 4,
        SET = 5,
    }

    public enum e_skill_force : int
    {
        NONE = 0,
        NORMAL = 1,
        EXPLOSION = 2,
        PIERCE = 3,
        CREATION = 4,
    }

    /// <summary>
    /// Values 0 to 7 name points tied to the weapon, body or target, and 8 to 11 name positions on
    /// the map.
    /// </summary>
    public enum e_skill_start : int
    {
        WEAPON = 0,
        AVA_BOT = 1,
        AVA_TOP = 2,
        TARGET = 3,
        AVA_MID = 4,
        HAND_R = 5,
        HAND_L = 6,
        AVA_BONE = 7,
        MAP_HOME = 8,
        MAP_AWAY = 9,
        MAP_CENTER = 10,
        MAP_SKY = 11,
    }

    public enum e_skill_type : int
    {
        ACTOR = 0,
        TARGET = 1,
        PARTY = 2,
        DEAD = 3,
        ALLENEMY = 4,
        POINTER = 5,
    }

    /// <summary>
    /// NONE is 2 and comes after ALIVE and DEATH, so the default value is ALIVE, not NONE.
    /// </summary>
    public enum e_status : int
    {
        ALIVE = 0,
        DEATH = 1,
        NONE = 2,
    }

    /// <summary>
    /// OFF 0 and ON 1 match Convert.ToInt32 of false and true.
    /// </summary>
    public enum e_switch : int
    {
        OFF = 0,
        ON = 1,
    }

    /// <summary>
    /// The PARTY members run from 5 to 22 and the ENEMY members from 23 to 38.
    /// </summary>
    public enum e_target : int
    {
        NONE = 0,
        PLAYER = 1,
        ACTOR = 2,
        ACTOR_NEAR_PARTY = 3,
        ACTOR_NEAR_ENEMY = 4,
        PARTY = 5,
        PARTY_TARGET = 6,
        PARTY_SOLO = 7,
        /// <summary>
        /// PARTY_CLASS_A to D take 8 to 11, and their _SOLO forms take 12 to 15, four higher; the
        /// enemy side has only a plain ENEMY_SOLO at 27 and no per-class _SOLO members.
        /// </summary>
        PARTY_CLASS_A = 8,
        PARTY_CLASS_B = 9,
        PARTY_CLASS_C = 10,
        PARTY_CLASS_D = 11,
        PARTY_CLASS_A_SOLO = 12,
        PARTY_CLASS_B_SOLO = 13,
        PARTY_CLASS_C_SOLO = 14,
        PARTY_CLASS_D_SOLO = 15,
        PARTY_ELEMENT_SAME = 16,
        PARTY_ELEMENT_OTHER = 17,
        /// <summary>
        /// Each PARTY_ELEMENT value is 17 plus the e_elem value, e.g. PARTY_ELEMENT_WOOD is 17 + 3
        /// = 20.
        /// </summary>
        PARTY_ELEMENT_FIRE = 18,
        PARTY_ELEMENT_WATER = 19,
        PARTY_ELEMENT_WOOD = 20,
        PARTY_ELEMENT_LIGHT = 21,
        PARTY_ELEMENT_DARK = 22,
        ENEMY = 23,
        ENEMY_TARGET = 24,
        ENEMY_TARGET_NEAR = 25,
        ENEMY_BOSS = 26,
        ENEMY_SOLO = 27,
        ENEMY_CLASS_A = 28,
        ENEMY_CLASS_B = 29,
        ENEMY_CLASS_C = 30,
        ENEMY_CLASS_D = 31,
        ENEMY_ELEMENT_SAME = 32,
        ENEMY_ELEMENT_OTHER = 33,
        /// <summary>
        /// Each ENEMY_ELEMENT value is 33 plus the e_elem value, e.g. ENEMY_ELEMENT_LIGHT is 33 + 4
        /// = 37.
        /// </summary>
        ENEMY_ELEMENT_FIRE = 34,
        ENEMY_ELEMENT_WATER = 35,
        ENEMY_ELEMENT_WOOD = 36,
        ENEMY_ELEMENT_LIGHT = 37,
        ENEMY_ELEMENT_DARK = 38,
    }

    /// <summary>
    /// NONE plus the thirteen weapons from 1 to 13 give fourteen values.
    /// </summary>
    public enum e_weapon : int
    {
        NONE = 0,
        SWORD_SHIELD = 1,
        ONE_HAND_SWORD = 2,
        DUAL_HAND_SWORD = 3,
        TWO_HAND_SWORD = 4,
        HAMMER = 5,
        KNUCKLE = 6,
        DUAL_GUN = 7,
        RIFLE = 8,
        BOW = 9,
        LAUNCHER = 10,
        STAFF = 11,
        GLOVE = 12,
        WAND = 13,
        /// <summary>
        /// A loop for i &lt; MAX visits NONE through WAND, and DEFAULT at 15 lies above MAX, so a
        /// range check against MAX rejects it.
        /// </summary>
        MAX = 14, // 최대 클래스 무기 수
        DEFAULT = 15,
    }

    /// <summary>
    /// NONE takes 0 here, so RARE and EPIC each sit one above their places in e_consume_item_grade.
    /// </summary>
    public enum e_weapon_rare : int
    {
        NONE = 0,
        BASIC = 1,
        RARE = 2,
        EPIC = 3,
    }
}
