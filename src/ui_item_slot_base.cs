/*
 * Switches an item card between a filled look, drawn from a util_item_slot_info, and an empty
 * look; the two setters show exactly opposite sets of parts.
 */
using UnityEngine;

/// <summary>
/// An item card: icon, grade frame and name from a util_item_slot_info, or the empty look.
/// </summary>
public class ui_item_slot_base : MonoBehaviour
{
	public UIWidget _widget;
	public UISprite _sprite_icon;
	public UISprite _sprite_frame;
	public UISprite _sprite_empty;
	public UILabel _label_name;
	public BoxCollider _collider;

	protected util_item_slot_info _slot_info;

	public util_item_slot_info get_item_slot_info()
	{
		return _slot_info;
	}

	public void set_data(util_item_slot_info p_slot_info)
	{
		// Kept so get_item_slot_info returns what the card shows; set_data_none resets it to null.
		_slot_info = p_slot_info;
		util_common.set_active(_sprite_empty.gameObject, false);
		util_common.set_active(_sprite_icon.gameObject, true);
		util_common.set_active(_sprite_frame.gameObject, true);
		util_common.set_active(_label_name.gameObject, true);

		UIAtlas atlas = null;
		string sprite_name = string.Empty;
		p_slot_info.get_sprite_info(ref atlas, ref sprite_name);
		_sprite_icon.atlas = atlas;
		_sprite_icon.spriteName = sprite_name;
		// The frame sprite field is passed by ref, so the call can set its properties or replace
		// the field itself.
		p_slot_info.get_frame_sprite_info(ref _sprite_frame);
		_label_name.text = p_slot_info.get_name();
	}

	/// <summary>
	/// Nothing in the slot: only the empty look shows.
	/// </summary>
	public void set_data_none()
	{
		_slot_info = null;
		util_common.set_active(_sprite_empty.gameObject, true);
		util_common.set_active(_sprite_icon.gameObject, false);
		util_common.set_active(_sprite_frame.gameObject, false);
		util_common.set_active(_label_name.gameObject, false);
		// The name text is cleared as well as hidden.
		_label_name.text = string.Empty;
	}

	public void set_collider_enable(bool p_enable)
	{
		_collider.enabled = p_enable;
	}
}
