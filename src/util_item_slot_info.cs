using UnityEngine;

/// <summary>
/// Display data for one item card, taken from its table row.
/// </summary>
public class util_item_slot_info
{
	protected info_item _info_item;

	public void set_data__info_item(info_item p_info_item)
	{
		_info_item = p_info_item;
	}

	public info_item get_info_item()
	{
		return _info_item;
	}

	public bool get_is_empty_slot()
	{
		return null == _info_item;
	}

	public string get_name()
	{
		return _info_item.get_name();
	}

	public void get_sprite_info(ref UIAtlas p_atlas, ref string p_spritename)
	{
		p_atlas = mgr_gui.singleton.get_ui_atlas(_info_item.info_atlas);
		p_spritename = _info_item.info_icon;
	}

	/// <summary>
	/// The frame of the item's grade (mgr_gui's frames by grade).
	/// </summary>
	public void get_frame_sprite_info(ref UISprite p_sprite_frame)
	{
		UISprite src_sprite = mgr_gui.singleton._item_frame_list_type2[_info_item.info_grade];
		p_sprite_frame.atlas = src_sprite.atlas;
		p_sprite_frame.spriteName = src_sprite.spriteName;
	}
}
