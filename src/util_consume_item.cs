/*
 * Answers UI questions about consumable items: how many the user owns, whether an avatar's level
 * is high enough, which equip state a slot should show, and a multi-line stat summary. Owned
 * counts come from web.singleton._user_info. The equip state splits by equip type. The auto path
 * only checks ownership. The manual path checks the avatar's slot before ownership. Both paths
 * fall back to can_combine, which returns false, so an item that is not held resolves to
 * no_material.
 */
using ZENVOVIA;
using FenteRio;
using System.Text;

public class util_consume_item
{
    public util_consume_item()
    {
    }

    public static int get_own_item_count(int p_consume_item_id)
    {
        // The id is cast to uint and the stored count back to int; a missing record yields 0.
        st_consume_item consume_item = web.singleton._user_info.get_st_consume_item((uint)p_consume_item_id);
        if (null != consume_item)
        {
            return (int)consume_item._count;
        }

        return 0;
    }

    public static bool can_combine(int p_consume_item_id)
    {
        // Returns false for every id, so both equip-state paths report no_material rather than
        // can_combine when nothing is held.
        return false;
    }

    public static bool can_equip_with_avatar_level(info_consume_item p_info_consume_item, int p_avatar_level)
    {
        // The requirement is inclusive: an item of level 10 is allowed for an avatar of level 10.
        return p_info_consume_item.info_level <= p_avatar_level;
    }

    /// <summary>
    /// auto_equip & manual_equip 혼합하여 버그 생기지 않도록 한다
    /// 분리되어 있긴 하지만..
    /// </summary>
    public static e_equip_state get_equip_state(info_consume_item  p_info_consume_item,
                                                obj_container       p_avatar,
                                                int                 p_slot_index,
                                                e_material_equip_type p_material_equip_type)
    {
        bool state_equip_available_level = can_equip_with_avatar_level(p_info_consume_item, p_avatar.get_avatar_level());

        // & e_material_equip_type
        e_equip_state state_material_equip_type = e_equip_state.none;
        // Equip types other than auto_equip and manual_equip leave the result at none.
        switch (p_material_equip_type)
        {
            case e_material_equip_type.auto_equip:
                state_material_equip_type = get_equip_state__by_material_type__auto_equip(p_info_consume_item);
                break;

            case e_material_equip_type.manual_equip:
                state_material_equip_type = get_equip_state__by_material_type__manual_equip(p_info_consume_item, p_avatar, p_slot_index);
                break;
        }
	    
        return state_material_equip_type;
    }

    static e_equip_state get_equip_state__by_material_type__auto_equip(info_consume_item p_info_consume_item)
    {
        // ConsumeItemBase(서버데이터) 에 보유중인지 체크
        bool state_equiped = false;
		
        // Ignores the avatar and slot entirely; only the user's stock of this item decides the
        // state.
        st_consume_item consumeItem = web.singleton._user_info.get_st_consume_item((uint)p_info_consume_item.info_id);
        // A record with a count of 0 is treated the same as no record, giving no_material.
        if (null != consumeItem && 0 < consumeItem._count)
        {
            state_equiped = true;
        }

        e_equip_state state_result = e_equip_state.none;
        {
            if (state_equiped)
            {
                // 현재 ConsumeItemBase 또는 ConsumeItemAvatar 에 장착 중임
                state_result = e_equip_state.equiped;
            }
            else
            {
                bool state_combinable = can_combine(p_info_consume_item.info_id);
                if (state_combinable)
                {
                    state_result = e_equip_state.can_combine;
                }
                else
                {
                    state_result = e_equip_state.no_material;
                }
            }
        }

        return state_result;
    }

    static e_equip_state get_equip_state__by_material_type__manual_equip(info_consume_item  p_info_consume_item,
                                                                         obj_container       p_avatar,
                                                                         int                 p_slot_index)
    {
        e_equip_state state_result = e_equip_state.none;

        // The slot takes priority: if anything is equipped in p_slot_index the result is equiped,
        // even when the user holds none of this item.
        bool state_equiped = p_avatar.has_equiped_enchant_item(p_slot_index);
        if (state_equiped)
        {
            state_result = e_equip_state.equiped;
        }
        else
        {
            // Goes through get_own_item_count, so a missing record counts as 0 and gives
            // no_material.
            bool state_exist = 0 < get_own_item_count(p_info_consume_item.info_id);
            if (state_exist)
            {
                state_result = e_equip_state.can_equip;
            }
            else
            {
                bool state_combinable = can_combine(p_info_consume_item.info_id);
                if (state_combinable)
                {
                    state_result = e_equip_state.can_combine;
                }
                else
                {
                    state_result = e_equip_state.no_material;
                }
            }
        }

        return state_result;
    }

    /// <summary>
    /// 스텟 문자열 얻기
    /// </summary>
    public static string get_stat_string(info_consume_item p_info_consume_item)
    {
        // Despite its name, this flag means a stat has already been written; it puts a line break
        // before each later stat, so there is one stat per line with no leading or trailing
        // newline.
        bool is_first_line = false;

        StringBuilder stringBuilder = mgr_gui.singleton.get_string_builder();

        // Each of the ten stats appears only when strictly positive, in this fixed order. Labels
        // are right-padded to 10 characters but never truncated, e.g. a label "HP" with value 120
        // gives "HP        120". Values use the default float formatting of the current culture.
        if (0.0f < p_info_consume_item.info_atk_speed_rate)
        {
            stringBuilder.AppendFormat("{0}{1}", get_coding_string.common.attack_speed_rate().PadRight(10),
                                                 p_info_consume_item.info_atk_speed_rate);
            is_first_line = true;
        }

        if (0.0f < p_info_consume_item.info_ATK)
        {
            if (is_first_line)
            {
                stringBuilder.AppendLine();
            }
            // Unlike the other labels, the attack label is read from table_coding_string through
            // e_coding_string.ATTACK_POWER.
            stringBuilder.AppendFormat("{0}{1}",
                                       table_coding_string.singleton.get_coding_string(e_coding_string.ATTACK_POWER).PadRight(10),
                                       p_info_consume_item.info_ATK);
            is_first_line = true;
        }

        if (0.0f < p_info_consume_item.info_PHY_DEF)
        {
            if (is_first_line)
            {
                stringBuilder.AppendLine();
            }
            stringBuilder.AppendFormat("{0}{1}", get_coding_string.common.physical_defense().PadRight(10),
                                                 p_info_consume_item.info_PHY_DEF);
            is_first_line = true;
        }

        if (0.0f < p_info_consume_item.info_MAG_DEF)
        {
            if (is_first_line)
            {
                stringBuilder.AppendLine();
            }
            stringBuilder.AppendFormat("{0}{1}", get_coding_string.common.magical_defense().PadRight(10),
                                                 p_info_consume_item.info_MAG_DEF);
            is_first_line = true;
        }

        if (0.0f < p_info_consume_item.info_HP)
        {
            if (is_first_line)
            {
                stringBuilder.AppendLine();
            }
            stringBuilder.AppendFormat("{0}{1}",
                                       get_coding_string.common.hp().PadRight(10),
                                       p_info_consume_item.info_HP);
            is_first_line = true;
        }

        if (0.0f < p_info_consume_item.info_RECOVERY_HP)
        {
            if (is_first_line)
            {
                stringBuilder.AppendLine();
            }
            stringBuilder.AppendFormat("{0}{1}", get_coding_string.common.recovery_power().PadRight(10),
                                                 p_info_consume_item.info_RECOVERY_HP);
            is_first_line = true;
        }

        if (0.0f < p_info_consume_item.info_critical_damage)
        {
            if (is_first_line)
            {
                stringBuilder.AppendLine();
            }
            stringBuilder.AppendFormat("{0}{1}", get_coding_string.common.critical().PadRight(10),
                                                 p_info_consume_item.info_critical_damage);
            is_first_line = true;
        }

        if (0.0f < p_info_consume_item.info_critical_rate)
        {
            if (is_first_line)
            {
                stringBuilder.AppendLine();
            }
            stringBuilder.AppendFormat("{0}{1}", get_coding_string.common.critical_rate().PadRight(10),
                                                 p_info_consume_item.info_critical_rate);
            is_first_line = true;
        }

        if (0.0f < p_info_consume_item.info_dodge_rate)
        {
            if (is_first_line)
            {
                stringBuilder.AppendLine();
            }
            stringBuilder.AppendFormat("{0}{1}", get_coding_string.common.dodge_rate().PadRight(10),
                                                 p_info_consume_item.info_dodge_rate);
            is_first_line = true;
        }

        if (0.0f < p_info_consume_item.info_hit_rate)
        {
            if (is_first_line)
            {
                stringBuilder.AppendLine();
            }
            stringBuilder.AppendFormat("{0}{1}", get_coding_string.common.accuracy().PadRight(10),
                                                 p_info_consume_item.info_hit_rate);
            is_first_line = true;
        }

        // Returns an empty string when every stat is zero or negative.
        return stringBuilder.ToString();
    }
}
