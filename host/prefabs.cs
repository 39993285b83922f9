// The prefabs' wiring that their art would carry and a blank placeholder cannot know: which of the
// game's own components a prefab holds and where, how many entries its arrays have, and the
// sizes its lists lay out by. Engine and NGUI fields still come from the placeholder rule.
using UnityEngine;

public static class prefabs
{
	// A placeholder prefab (or a part of one under p_parent) holding T.
	static T part<T>(string p_path, Component p_parent) where T : Component
	{
		GameObject _go = Resources.placeholder(p_path);
		if (p_parent != null) _go.transform.parent = p_parent.transform;
		return _go.GetComponent<T>();
	}

	static T[] parts<T>(string p_path, Component p_parent, int p_count) where T : Component
	{
		T[] _parts = new T[p_count];
		for (int _i = 0; _i < p_count; ++_i) _parts[_i] = part<T>(p_path + _i, p_parent);
		return _parts;
	}

	static UISprite sprite(string p_path, string p_name)
	{
		UISprite _sprite = part<UISprite>(p_path, null);
		_sprite.spriteName = p_name;
		_sprite.SetDimensions(20, 20);
		return _sprite;
	}

	// The boss HUD: its bar's tweens sit on the bar and on the fill sprite.
	public static void wire_battle(mgr_gui p_gui)
	{
		ui_panel_hud_boss _boss = part<ui_panel_hud_boss>("res_ui_base/panel/panel_hud_boss", null);
		if (null != _boss._tw_slider && _boss._tw_slider.gameObject == _boss._pb_hp.gameObject) return;
		_boss._tw_slider = _boss._pb_hp.gameObject.AddComponent<TweenUISlider>();
		_boss._tw_slider.enabled = false;
		_boss._tw_sprfill = _boss._spr_fill.gameObject.AddComponent<TweenUISpriteFill>();
		_boss._tw_sprfill.enabled = false;
	}

	// The avatar info's panels and the slots they show, and mgr_gui's prefabs and frames for them.
	public static void wire_avatar_info(mgr_gui p_gui)
	{
		GameObject _inactive = new GameObject("container_inactive");
		_inactive.transform.parent = p_gui.transform;
		_inactive.SetActive(false);
		p_gui._container_inactive = _inactive;
		p_gui._avatar_class_atlas = part<UIAtlas>("atlas/avatar_class", null);
		p_gui._avatar_frame_normal = sprite("prefab/avatar_frame_normal", "frame_normal");
		p_gui._prefab_star_sprite = sprite("prefab/star_sprite", "star");
		for (int _i = 0; _i < p_gui._item_frame_list_type2.Length; ++_i)
			p_gui._item_frame_list_type2[_i] = sprite("prefab/item_frame_" + _i, "frame_grade_" + _i);

		p_gui._prefab_ui_avatar_slot_type1 = part<ui_avatar_slot_type1>("prefab/ui_avatar_slot_type1", null);
		p_gui._prefab_ui_avatar_slot_type1._widget.SetDimensions(100, 120);
		p_gui._prefab_ui_avatar_slot_type1._event_trigger = p_gui._prefab_ui_avatar_slot_type1.GetComponent<UIEventTrigger>();
		p_gui._prefab_ui_item_slot_type4 = part<ui_item_slot_type4>("prefab/ui_item_slot_type4", null);
		p_gui._prefab_ui_enchant_material_slot_type5 = part<ui_enchant_material_slot_type5>("prefab/ui_enchant_material_slot_type5", null);

		// The avatar info: its bottom strip lists one avatar card a column.
		ui_panel_avatar_info _info = part<ui_panel_avatar_info>("res_ui_base/panel/panel_avatar_info", null);
		_info._bottom = part<ui_container_avatar_info__bottom>("res_ui_base/panel/panel_avatar_info/bottom", _info);
		_info._bottom._list = part<UIDragScrollViewListHorizontal>("res_ui_base/panel/panel_avatar_info/bottom/list", _info._bottom);
		_info._bottom._list._prefab_ui_slot_container = column("prefab/avatar_info_column", p_gui._prefab_ui_avatar_slot_type1.gameObject);
		part<ui_panel_avatar_info_option>("res_ui_base/panel/panel_avatar_info_option", null);

		// The owned lists: five list slots a row, plain or in detail.
		ui_avatar_list_slot__detail _detail = part<ui_avatar_list_slot__detail>("prefab/ui_avatar_list_slot__detail", null);
		_detail._sprite_matrial_slot_bg = parts<UISprite>("prefab/ui_avatar_list_slot__detail/material_bg", _detail, _detail._sprite_matrial_slot_bg.Length);
		_detail._transforminfo__enchant_materials = parts<UIWidget>("prefab/ui_avatar_list_slot__detail/material", _detail, _detail._transforminfo__enchant_materials.Length);
		own_avatar(part<ui_panel_own_avatar>("res_ui_base/panel/panel_own_avatar", null), part<ui_avatar_list_slot__normal>("prefab/ui_avatar_list_slot__normal", null).gameObject);
		own_avatar(part<ui_panel_own_avatar_detail>("res_ui_base/panel/panel_own_avatar_detail", null), _detail.gameObject);
	}

	static UIDragScrollViewSlotHorizontal column(string p_path, GameObject p_slot)
	{
		UIDragScrollViewSlotHorizontal _column = part<UIDragScrollViewSlotHorizontal>(p_path, null);
		_column._widget.SetDimensions(110, 130);
		// Its one card sits in its first child, the widget it is sized by.
		_column._transforminfo__slots = new UIWidget[] { _column._widget };
		_column._prefab_slot = p_slot;
		_column._set_data_funcion_name = "set_data__by_object";
		return _column;
	}

	static void own_avatar(ui_panel_own_avatar p_panel, GameObject p_slot)
	{
		string _path = "prefab/" + p_panel.GetType().Name;
		p_panel._list = part<UIDragScrollViewListVertical>(_path + "/list", p_panel);
		p_panel._list._grid.arrangement = UIGrid.Arrangement.Vertical;
		UIDragScrollViewSlotVertical _row = part<UIDragScrollViewSlotVertical>(_path + "/row", null);
		_row._widget.SetDimensions(600, 130);
		_row._transforminfo__slots = parts<UIWidget>(_path + "/row/slot", _row, 5);
		_row._prefab_slot = p_slot;
		_row._set_data_funcion_name = "set_data__by_object";
		p_panel._list._prefab_ui_slot_container = _row;
	}
}
