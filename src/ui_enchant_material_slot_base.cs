/*
 * Shows one enchant material slot. set_data finds the consume item by index and asks
 * util_consume_item for its equip state. From that state it sets the icon, the plus, the dim
 * overlay and the caption. The two update_ui helpers are virtual, so subclasses can change how the
 * parts are shown while set_data keeps the order of steps.
 */
using UnityEngine;

/// <summary>
/// An enchant material slot of an avatar: the material's icon, and when it is not put in yet a plus
/// image with the dim overlay and a label of what can be done (equip, combine, or nothing).
/// </summary>
public class ui_enchant_material_slot_base : MonoBehaviour
{
	/// <summary>
	/// Filled by the caller. _consume_item_index picks the material, and the other fields decide
	/// the equip state and whether the unequipped look is dimmed.
	/// </summary>
	public class slot_data
	{
		public obj_container _own_avatar;
		public int _slot_index;
		public int _consume_item_index;
		public e_material_equip_type _material_equip_type;
		public e_material_show_type _material_show_type;
	}

	public UISprite _sprite_icon;
	public UISprite _sprite_plus;
	public UISprite _sprite_dim;
	public UILabel _label_equip_info;
	public BoxCollider _collider;

	protected slot_data _slot_data;
	protected e_equip_state _equip_state;

	public slot_data get_slot_data()
	{
		return _slot_data;
	}

	public e_equip_state get_equip_state()
	{
		return _equip_state;
	}

	public void set_data(slot_data p_slot_data)
	{
		_slot_data = p_slot_data;
		info_consume_item info = table_consume_item.singleton.get_info_consume_item(p_slot_data._consume_item_index);
		// With no such item the state is none and the icon and plus parts are hidden. The caption
		// keeps its old text, because the method returns before the switch.
		if (null == info)
		{
			_equip_state = e_equip_state.none;
			update_ui__icon(false, true);
			update_ui__set_active__plus_related_object(false, false);
			return;
		}

		_sprite_icon.atlas = mgr_gui.singleton.get_ui_atlas(info.info_atlas);
		_sprite_icon.spriteName = info.info_icon;
		_equip_state = util_consume_item.get_equip_state(info, p_slot_data._own_avatar, p_slot_data._slot_index, p_slot_data._material_equip_type);

		bool equiped = e_equip_state.equiped == _equip_state;
		// An equipped material shows a white icon and hides the plus, dim and caption. Otherwise
		// the icon is grey and the plus shows, while the dim and caption show only with the gray
		// show type.
		update_ui__icon(true, !equiped);
		update_ui__set_active__plus_related_object(!equiped && e_material_show_type.gray == p_slot_data._material_show_type, !equiped);

		switch (_equip_state)
		{
			case e_equip_state.can_equip:
				_label_equip_info.text = get_coding_string.common.equip();
				_sprite_plus.color = mgr_gui.singleton._color_material_plus_green;
				break;
			case e_equip_state.can_combine:
				_label_equip_info.text = get_coding_string.common.combine();
				_sprite_plus.color = mgr_gui.singleton._color_material_plus_yellow;
				break;
			case e_equip_state.no_material:
				_label_equip_info.text = get_coding_string.common.cannot_equip();
				break;
			// The equipped state and any other state clear the caption.
			default:
				_label_equip_info.text = string.Empty;
				break;
		}
	}

	protected virtual void update_ui__set_active__plus_related_object(bool p_active_dim_and_label, bool p_active_plus_image)
	{
		util_common.set_active(_sprite_plus.gameObject, p_active_plus_image);
		util_common.set_active(_sprite_dim.gameObject, p_active_dim_and_label);
		util_common.set_active(_label_equip_info.gameObject, p_active_dim_and_label);
	}

	/// <summary>
	/// The icon shows when active, greyed while the material is not put in.
	/// </summary>
	protected virtual void update_ui__icon(bool p_active, bool p_no_material)
	{
		util_common.set_active(_sprite_icon.gameObject, p_active);
		_sprite_icon.color = p_no_material ? Color.gray : Color.white;
	}

	public void set_collider_enable(bool p_enable)
	{
		_collider.enabled = p_enable;
	}
}
