/*
 * Shows the icon and hides the class object through util_common.set_active.
 */
using UnityEngine;

public class ui_avatar_slot_type4 : ui_avatar_slot_base
{
    public override void set_sprites_active()
    {
        util_common.set_active(_sprite_icon.gameObject, true);
        util_common.set_active(_sprite_class.gameObject, false);
    }
}
