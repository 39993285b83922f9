/*
 * Displays one entry of the plain avatar list. It shows the empty background or a pooled avatar
 * slot parented under the slot widget, toggles the expand marker, and rebinds the click trigger
 * from the slot info on each set_data__by_object call. The avatar slot is taken from mgr_gui once
 * and reused; it is only hidden when the entry is empty.
 */
using UnityEngine;

public class ui_avatar_list_slot__normal : MonoBehaviour
{
  public UISprite _sprite_bg;
  public UISprite _sprite_expand_inventory;
  public UIWidget _transforminfo__slot;
  public Collider _collider;
  public UIEventTrigger _event_trigger;

  ui_avatar_slot_base _avatar_slot;
  util_avatar_slot_info _slot_info;

  ///////////////////////////////////////////////////////////////////////////////////////////////

  public util_avatar_slot_info get_avatar_slot_info()
  {
    return _slot_info;
  }

  public void set_data__by_object(object p_data)
  {
    _slot_info = (util_avatar_slot_info)p_data;
    util_common.set_active(_sprite_bg.gameObject, _slot_info.get_is_empty_slot());
    util_common.set_active(_sprite_expand_inventory.gameObject, _slot_info.get_is_last_slot());
    if (_slot_info.get_is_empty_slot() == true)
    {
      if (null != _avatar_slot)
      {
        util_common.set_active(_avatar_slot.gameObject, false);
      }
    }
    else
    {
      if (null == _avatar_slot)
      {
        _avatar_slot = mgr_gui.singleton.get_ui_avatar_slot_type1();
        util_common.set_parent(_transforminfo__slot.transform, _avatar_slot.transform);
      }
      util_common.set_active(_avatar_slot.gameObject, true);
      _avatar_slot.set_data(_slot_info);
      // The inner slot's collider is turned off, so clicks go to this entry's _event_trigger
      // instead.
      _avatar_slot.set_collider_enable(false);
    }

    // Clearing first keeps a reused entry from firing the previous data's handler. A new one is
    // added only with a target and a non-empty method name.
    _event_trigger.onClick.Clear();
    if (null != _slot_info.get_on_click_target() && _slot_info.get_on_click_function_name() != string.Empty)
    {
      set_on_click_event(_slot_info.get_on_click_target(), _slot_info.get_on_click_function_name());
    }
  }

  ///////////////////////////////////////////////////////////////////////////////////////////////

  public void set_on_click_event(MonoBehaviour p_target, string p_funcion_name)
  {
    EventDelegate event_delegate = new EventDelegate();
    event_delegate.Set(p_target, p_funcion_name);
    _event_trigger.onClick.Add(event_delegate);
  }
}
