/*
 * Displays one entry of the detailed avatar list from a util_avatar_slot_info. It shows or hides
 * the empty background, the expand marker and the avatar decorations. It takes a pooled avatar
 * slot, a weapon item slot and enchant material slots from mgr_gui on first need, parents them
 * under the placeholder widgets and fills them. set_data__by_object is the entry point: it
 * refreshes the material row, then the weapon slot, and rebinds the click trigger last. Pooled
 * children are kept across calls and only hidden when the entry turns empty, so the same component
 * can be refilled with other list data.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZENVOVIA;

public class ui_avatar_list_slot__detail : MonoBehaviour
{
    public UISprite _sprite_bg;
    public UISprite _sprite_expand_inventory;
    public UIWidget _transforminfo__slot;
    public Collider _collider;
    public UIEventTrigger _event_trigger;

    public UILabel _label_avatar_name;
    public UISprite _sprite_element;

    public UIWidget _transforminfo__item;
    public UISprite _sprite_name_bg;
    public UISprite _sprite_element_bg;
    public UISprite _sprite_element_frame;

    /// <summary>
    /// Index i of this array matches index i of _transforminfo__enchant_materials and of
    /// _material_slot_list, so it needs at least as many elements as the anchor array once the
    /// inspector has assigned them.
    /// </summary>
    public UISprite[] _sprite_matrial_slot_bg = new UISprite[Constant.Logic._max_number_of_enchant_material];
    public UIWidget[] _transforminfo__enchant_materials = new UIWidget[Constant.Logic._max_number_of_enchant_material];

    ui_avatar_slot_base _avatar_slot;
    util_avatar_slot_info _slot_info;

    ui_item_slot_base _item_slot;

    /// <summary>
    /// Filled once with one pooled material slot per anchor widget, so list index i always sits
    /// under anchor i.
    /// </summary>
    List<ui_enchant_material_slot_base> _material_slot_list = new List<ui_enchant_material_slot_base>();

    ///////////////////////////////////////////////////////////////////////////////////////////////

    public util_avatar_slot_info get_avatar_slot_info()
    {
        return _slot_info;
    }

    public void set_data__by_object(object p_data)
    {
        // A wrong type throws InvalidCastException here; a null passes the cast and fails on the
        // next call.
        _slot_info = (util_avatar_slot_info)p_data;
        bool b_empty_slot = _slot_info.get_is_empty_slot();

        // The empty background shows only for empty entries, while the expand marker follows the
        // last-slot flag alone, so an empty last entry shows both.
        util_common.set_active(_sprite_bg.gameObject, b_empty_slot);
        util_common.set_active(_sprite_expand_inventory.gameObject, _slot_info.get_is_last_slot());
        util_common.set_active(_label_avatar_name.gameObject, !b_empty_slot);
        util_common.set_active(_sprite_element.gameObject, !b_empty_slot);
        util_common.set_active(_transforminfo__item.gameObject, !b_empty_slot);
        util_common.set_active(_sprite_name_bg.gameObject, !b_empty_slot);
        util_common.set_active(_sprite_element_bg.gameObject, !b_empty_slot);
        util_common.set_active(_sprite_element_frame.gameObject, !b_empty_slot);

        if (b_empty_slot == true)
        {
            if (null != _avatar_slot)
            {
                util_common.set_active(_avatar_slot.gameObject, false);
            }
        }
        else
        {
            // The avatar slot is pulled from the pool only on the first non-empty fill; later
            // calls reuse it and just toggle it.
            if (null == _avatar_slot)
            {
                _avatar_slot = mgr_gui.singleton.get_ui_avatar_slot_type1();
                util_common.set_parent(_transforminfo__slot.transform, _avatar_slot.transform);
            }
            util_common.set_active(_avatar_slot.gameObject, true);
            _avatar_slot.set_data(_slot_info);
            // The inner slot's own collider is turned off, leaving click handling to this entry's
            // _event_trigger.
            _avatar_slot.set_collider_enable(false);

            _label_avatar_name.text = _slot_info.get_name();
            // The sprite field is passed by ref, so the call can set it up or replace the
            // reference this entry holds.
            _slot_info.get_element_sprite_info(ref _sprite_element);
        }

        update_ui__material_slot();
        update_ui__item();

        // Clearing first keeps a reused entry from firing handlers bound for its previous data. A
        // handler is added only when there is a target and a non-empty method name.
        _event_trigger.onClick.Clear();
        if (null != _slot_info.get_on_click_target() && _slot_info.get_on_click_function_name() != string.Empty)
        {
            set_on_click_event(_slot_info.get_on_click_target(), _slot_info.get_on_click_function_name());
        }
    }

    ///////////////////////////////////////////////////////////////////////////////////////////////

    void update_ui__item()
    {
        // The weapon slot is shown only for a non-empty entry whose avatar can equip a weapon. In
        // every other case an existing item slot is hidden and nothing else changes.
        bool change_condition = true;

        bool is_empty = _slot_info.get_is_empty_slot();
        if (is_empty == true)
        {
            change_condition = false;
        }

        obj_container avatar = null;
        if (change_condition == true)
        {
            avatar = _slot_info.get_obj_container();

            if (false == avatar.can_equip_weapon())
            {
                change_condition = false;
            }
        }

        if (change_condition == false)
        {
            if (null != _item_slot)
            {
                util_common.set_active(_item_slot.gameObject, false);
            }
            return;
        }

        // Created on first use and then kept, like the avatar slot.
        if (null == _item_slot)
        {
            _item_slot = mgr_gui.singleton.get_ui_item_slot_type4();
            util_common.set_parent(_transforminfo__item.transform, _item_slot.transform);
        }
        util_common.set_active(_item_slot.gameObject, true);

        // An equipped weapon is wrapped in a fresh util_item_slot_info. With no weapon,
        // set_data_none shows the slot without an item.
        char_item equip_weapon = avatar.get_equip_weapon();
        if (null != equip_weapon)
        {
            util_item_slot_info item_slot_info = new util_item_slot_info();
            item_slot_info.set_data__info_item(equip_weapon.get_info_item());
            _item_slot.set_data(item_slot_info);
        }
        else
        {
            _item_slot.set_data_none();
        }
    }

    /// <summary>
    /// Builds the material row from the table entry for the avatar's enchant id and current enchant
    /// step. An empty entry or a missing table row hides every material slot and background.
    /// </summary>
    void update_ui__material_slot()
    {
        bool change_condition = true;

        if (_slot_info.get_is_empty_slot() == true)
        {
            change_condition = false;
        }

        info_avatar_enchant_material info_enchant_material = null;
        if (change_condition == true)
        {
            obj_container avatar = _slot_info.get_obj_container();

            int enchant_id = avatar.get_enchant_id();
            int enchant_step = avatar.get_avatar_enchant_step();
            // A null result means no row for this id and step, and the whole row is hidden below.
            info_enchant_material = table_avatar.singleton.find_avatar_enchant_material_info(enchant_id, enchant_step);
            if (info_enchant_material == null)
            {
                change_condition = false;
            }
        }

        if (change_condition == false)
        {
            for (int i = 0; i < _material_slot_list.Count; i++)
            {
                ui_enchant_material_slot_base material_slot = _material_slot_list[i];
                util_common.set_active(material_slot.gameObject, false);
            }

            for (int i = 0; i < _sprite_matrial_slot_bg.Length; i++)
            {
                util_common.set_active(_sprite_matrial_slot_bg[i].gameObject, false);
            }

            return;
        }

        // The Count check means the pooled slots are created only once for the life of this
        // component, one per anchor.
        if (_material_slot_list.Count <= 0)
        {
            for (int i = 0; i < _transforminfo__enchant_materials.Length; i++)
            {
                ui_enchant_material_slot_base material_slot = mgr_gui.singleton.get_ui_enchant_material_slot_type5();
                util_common.set_parent(_transforminfo__enchant_materials[i].transform, material_slot.transform);
                _material_slot_list.Add(material_slot);
            }
        }

        int array_index = 0;
        // array_index is declared outside the loop so the trailing loop continues where this one
        // stops. With 3 ids and 4 anchors, indices 0 to 2 are filled here and index 3 is hidden
        // below. With 6 ids and 4 anchors, the loop breaks at index 4 and the extra ids are not
        // shown.
        for (; array_index < info_enchant_material.info_consume_item_id.Length; array_index++)
        {
            if (_transforminfo__enchant_materials.Length <= array_index)
            {
                break;
            }

            int consume_item_index = info_enchant_material.info_consume_item_id[array_index];
            // A zero id hides the slot and its background at this index.
            if (consume_item_index == 0)
            {
                util_common.set_active(_material_slot_list[array_index].gameObject, false);
                util_common.set_active(_sprite_matrial_slot_bg[array_index].gameObject, false);
                continue;
            }

            UIWidget transforminfo = _transforminfo__enchant_materials[array_index];
            ui_enchant_material_slot_base slot = _material_slot_list[array_index];

            // Each slot gets its owning avatar, its position and the consume item id. The equip
            // and show types are fixed for this list.
            ui_enchant_material_slot_base.slot_data slot_data = new ui_enchant_material_slot_base.slot_data();
            slot_data._own_avatar = _slot_info.get_obj_container();
            slot_data._slot_index = array_index;
            slot_data._consume_item_index = consume_item_index;
            slot_data._material_equip_type = e_material_equip_type.manual_equip;
            slot_data._material_show_type = e_material_show_type.only_plus_image;

            util_common.set_active(slot.gameObject, true);

            util_common.set_active(_sprite_matrial_slot_bg[array_index].gameObject, true);

            slot.set_data(slot_data);
            // As with the avatar slot, the material slot's collider stays off so the entry-level
            // trigger handles clicks.
            slot.set_collider_enable(false);
        }

        // Hides anchors beyond the table's id count, together with their backgrounds.
        for (; array_index < _transforminfo__enchant_materials.Length; array_index++)
        {
            ui_enchant_material_slot_base slot = _material_slot_list[array_index];
            util_common.set_active(slot.gameObject, false);

            util_common.set_active(_sprite_matrial_slot_bg[array_index].gameObject, false);
        }
    }

    /////////////////////////////////////////////////////////////////////////////////

    public void set_on_click_event(MonoBehaviour p_target, string p_funcion_name)
    {
        // EventDelegate binds the target and method by name, and Add appends, so handlers
        // accumulate until the next set_data__by_object clears them.
        EventDelegate event_delegate = new EventDelegate();
        event_delegate.Set(p_target, p_funcion_name);
        _event_trigger.onClick.Add(event_delegate);
    }
}
