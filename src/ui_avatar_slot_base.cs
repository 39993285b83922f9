using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An avatar card: icon, class, frame, grade stars, level and enchant step, and its click. What it
/// shows comes from a util_avatar_slot_info.
/// </summary>
public class ui_avatar_slot_base : MonoBehaviour
{
	public UIWidget _widget;
	public UISprite _sprite_icon;
	public UISprite _sprite_class;
	public UISprite _sprite_frame;
	public UIWidget _widget_grade;
	public UILabel _label_level;
	public UILabel _label_enchant;
	public BoxCollider _collider;
	public UIEventTrigger _event_trigger;

	protected util_avatar_slot_info _slot_info;
	List<UISprite> _grade_icon_list = new List<UISprite>();

	public util_avatar_slot_info get_avatar_slot_info()
	{
		return _slot_info;
	}

	/// <summary>
	/// The icon and the class image both show.
	/// </summary>
	public virtual void set_sprites_active()
	{
		util_common.set_active(_sprite_icon.gameObject, true);
		util_common.set_active(_sprite_class.gameObject, true);
	}

	/// <summary>
	/// A list's cell data (a util_avatar_slot_info) for this card.
	/// </summary>
	public void set_data__by_object(object p_data)
	{
		set_data((util_avatar_slot_info)p_data);
	}

	public void set_data(util_avatar_slot_info p_slot_info)
	{
		_slot_info = p_slot_info;
		set_sprites_active();

		UIAtlas atlas = null;
		string sprite_name = string.Empty;
		p_slot_info.get_sprite_info(ref atlas, ref sprite_name);
		_sprite_icon.atlas = atlas;
		_sprite_icon.spriteName = sprite_name;
		p_slot_info.get_element_sprite_info(ref _sprite_class);
		p_slot_info.get_frame_sprite_info(ref _sprite_frame);
		update_ui__grade(p_slot_info.grade + p_slot_info.inc_enchant_grade);

		int level = p_slot_info.get_level();
		util_common.set_active(_label_level.gameObject, 0 < level);
		_label_level.text = 0 < level ? "Lv " + level : string.Empty;
		util_common.set_active(_label_enchant.gameObject, p_slot_info.has_valid_enchant_step());
		_label_enchant.text = p_slot_info.has_valid_enchant_step() ? "+" + p_slot_info.get_enchant_step() : string.Empty;

		_event_trigger.onClick.Clear();
		if (null != p_slot_info.get_on_click_target() && p_slot_info.get_on_click_function_name() != string.Empty)
		{
			EventDelegate event_delegate = new EventDelegate();
			event_delegate.Set(p_slot_info.get_on_click_target(), p_slot_info.get_on_click_function_name());
			_event_trigger.onClick.Add(event_delegate);
		}
	}

	/// <summary>
	/// An empty slot: no avatar, no level, no stars, no click.
	/// </summary>
	public void set_none_data()
	{
		_slot_info = null;
		_sprite_icon.spriteName = string.Empty;
		_label_level.text = string.Empty;
		_label_enchant.text = string.Empty;
		update_ui__grade(0);
		_event_trigger.onClick.Clear();
	}

	/// <summary>
	/// One star a grade, from the pool of star sprites, laid out across the grade widget.
	/// </summary>
	void update_ui__grade(int p_grade)
	{
		while (_grade_icon_list.Count < p_grade)
		{
			_grade_icon_list.Add((UISprite)Instantiate(mgr_gui.singleton._prefab_star_sprite));
		}
		for (int i = 0; i < _grade_icon_list.Count; i++)
		{
			util_common.set_active_force(_grade_icon_list[i].gameObject, i < p_grade);
		}
		ui_grade_icon.set_stars_position(_grade_icon_list.GetRange(0, p_grade), _widget_grade, 0);
	}

	public void set_collider_enable(bool p_enable)
	{
		_collider.enabled = p_enable;
	}
}
