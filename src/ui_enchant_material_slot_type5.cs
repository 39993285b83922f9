/*
 * Overrides two base update hooks so the dim sprite and equip label always stay hidden.
 */
using UnityEngine;

public class ui_enchant_material_slot_type5 : ui_enchant_material_slot_base
{
    protected override void update_ui__set_active__plus_related_object(bool p_active_dim_and_label, bool p_active_plus_image)
    {
        util_common.set_active(_sprite_plus.gameObject, p_active_plus_image);
        // p_active_dim_and_label is ignored here.
        util_common.set_active(_sprite_dim.gameObject, false);
        util_common.set_active(_label_equip_info.gameObject, false);
    }

    protected override void update_ui__icon(bool p_active, bool p_no_material)
    {
        // Example: p_active true and p_no_material true leave the icon hidden.
        util_common.set_active(_sprite_icon.gameObject, (p_active && !p_no_material));
    }
}
