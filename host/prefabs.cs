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

	// The boss HUD: its bar's tweens sit on the bar and on the fill sprite; the tested stages' scenes;
	// the skill slots' slot; the skills' checker (table_resource 900): its target rules.
	public static void wire_battle(mgr_gui p_gui)
	{
		stage("scene/2020");
		stage("scene/1001");
		stage("scene/2000");
		stage("scene/2010");
		p_gui._prefab_ui_skill_slot_type2 = part<ui_skill_slot_base>("prefab/ui_skill_slot_type2", null);
		checker(part<skill_checker>("skill_checker/checker_900", null));
		ui_panel_hud_boss _boss = part<ui_panel_hud_boss>("res_ui_base/panel/panel_hud_boss", null);
		if (null != _boss._tw_slider && _boss._tw_slider.gameObject == _boss._pb_hp.gameObject) return;
		_boss._tw_slider = _boss._pb_hp.gameObject.AddComponent<TweenUISlider>();
		_boss._tw_slider.enabled = false;
		_boss._tw_sprfill = _boss._spr_fill.gameObject.AddComponent<TweenUISpriteFill>();
		_boss._tw_sprfill.enabled = false;
	}

	// A skill's target: the player's pick, else the owner's target, else the nearest foe with a
	// free attack position (each a living enemy).
	static void checker(skill_checker p_checker)
	{
		if (0 < p_checker._lst_condi.Count) return;
		skill_condi.e_condi[] _condis = { skill_condi.e_condi._e_manual_target, skill_condi.e_condi._e_selected_target, skill_condi.e_condi._e_distance };
		foreach (skill_condi.e_condi _c in _condis)
		{
			skill_condi _rule = new skill_condi();
			_rule._condi = _c;
			_rule._target = skill_condi.e_target._e_enemy;
			_rule._b_value = true;
			_rule._op = skill_condi.e_operator._e_sort_ascending;
			p_checker._lst_condi.Add(_rule);
		}
	}

	// A stage's scene: its team positions (group 0 the player's team at z -4, group 1 the enemies
	// at z 4 facing it, five slots each along x), and its camera 0 straight above its battle
	// area 0 at the centre, as the main camera looks.
	static void stage(string p_path)
	{
		db_scene _scene = part<db_scene>(p_path, null);
		if (0 < _scene._tf_team_group.Length) return;
		_scene._tf_team_group = parts<Transform>(p_path + "/team_", _scene, 2);
		for (int _g = 0; _g < 2; ++_g)
			for (int _i = 0; _i < 5; ++_i)
			{
				Transform _slot = part<Transform>(p_path + "/team_" + _g + "/" + _i, _scene._tf_team_group[_g]);
				_slot.localPosition = new Vector3(_i * 2f - 4f, 0f, 0 == _g ? -4f : 4f);
				_slot.localRotation = Quaternion.Euler(0f, 180f * _g, 0f);
			}
		_scene._cameras = new Camera[] { part<Camera>(p_path + "/camera_0", _scene) };
		_scene._cameras[0].transform.localPosition = new Vector3(0f, 30f, 0f);
		_scene._battle_areas = new obj_battle_area[] { part<obj_battle_area>(p_path + "/battle_area_0", _scene) };
		ground(part<BoxCollider>(p_path + "/ground", _scene));
	}

	// A scene's ground, which a tap on the field hits.
	static void ground(BoxCollider p_ground)
	{
		p_ground.gameObject.layer = LayerMask.NameToLayer("layer_ground");
		p_ground.center = new Vector3(0f, -0.5f, 0f);
		p_ground.size = new Vector3(100f, 1f, 100f);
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
		_info._bottom._list._panel.GetComponent<UIScrollView>();	// its panel scrolls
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

	// The scene's main camera (a follow camera) straight above the field, so a touch at screen
	// (X, Y) points at the ground's (X, Z); mgr_input's selection line, formation and hero
	// close-up camera.
	public static void wire_input(GameObject p_mgr)
	{
		GameObject _cam = new GameObject("main_camera");
		_cam.transform.parent = p_mgr.transform;
		_cam.transform.position = new Vector3(0f, 30f, 0f);
		_cam.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
		dh_camera _dh = _cam.AddComponent<dh_camera>();
		_dh._camera = _cam.AddComponent<Camera>();
		p_mgr.GetComponent<mgr_loader>()._dh_cam = _dh;
		mgr_input _input = p_mgr.GetComponent<mgr_input>();
		_input._main_camera = _dh._camera;
		_input._select_line = child<obj_sel_line>("select_line", p_mgr);
		_input._select_line._obj_player = child<Transform>("sel_player", _input._select_line.gameObject).gameObject;
		_input._pos_data = child<obj_pos_data>("pos_data", p_mgr);
		for (int _i = 0; _i < 5; ++_i)
		{
			Transform _slot = child<Transform>("pos_" + _i, _input._pos_data.gameObject);
			_slot.localPosition = new Vector3((_i % 3 - 1) * 1.5f, 0f, -(_i / 3) * 1.5f);
			_input._pos_data._lst_pos.Add(_slot);
		}
		_input.obj_aniheroCamera = child<aniheroCamera>("anihero_camera", p_mgr);
		_input.obj_aniheroCamera.obj_maincamera = _cam;
		_input.obj_aniheroCamera.obj_herocamera = child<Camera>("hero_camera", p_mgr).gameObject;
		_input.obj_aniheroCamera.obj_herocamera.SetActive(false);

		// The lobby: its ground, five hero slots in a row, a close-up view of each and the
		// lobby's own view (the camera's start).
		db_scene _lobby = part<db_scene>("scene/lobby_3d", null);
		ground(part<BoxCollider>("scene/lobby_3d/ground", _lobby));
		_lobby._trs_prop = part<Transform>("scene/lobby_3d/prop", _lobby);
		_lobby._tf_hero_slot = parts<Transform>("scene/lobby_3d/hero_slot_", _lobby, 5);
		_lobby._tf_view_slot = parts<Transform>("scene/lobby_3d/view_slot_", _lobby, 6);
		for (int _i = 0; _i < 5; ++_i)
		{
			_lobby._tf_hero_slot[_i].localPosition = new Vector3(_i * 2f - 4f, 0f, 0f);
			_lobby._tf_view_slot[_i].localPosition = new Vector3(_i * 2f - 4f, 2f, -4f);
		}
		_lobby._tf_view_slot[5].localPosition = _cam.transform.position;
		_lobby._tf_view_slot[5].localRotation = _cam.transform.rotation;
	}

	static T child<T>(string p_name, GameObject p_parent) where T : Component
	{
		GameObject _go = new GameObject(p_name);
		_go.transform.parent = p_parent.transform;
		T _c = _go.GetComponent<T>();
		return null == _c ? _go.AddComponent<T>() : _c;
	}

	// The arena: mgr_gui's close button, the number image and its digits; the arena's anchors
	// (five defence slots, three opponents) with its opponent slot; the history's rows, one a row.
	public static void wire_arena(mgr_gui p_gui)
	{
		p_gui._prefab_ui_button_close = part<ui_button>("res_ui_base/common/ui_button_close", null);
		p_gui._prefab_ui_image_number = part<ui_image_number>("prefab/ui_image_number", null);
		for (int _i = 0; _i < p_gui._sprite_image_number.Length; ++_i)
			p_gui._sprite_image_number[_i] = sprite("prefab/image_number_" + _i, "number_" + _i);

		string _path = "res_ui_base/panel/panel_arena";
		ui_panel_arena _arena = part<ui_panel_arena>(_path, null);
		_arena._transforminfo__avatar_slot = parts<UIWidget>(_path + "/avatar_slot", _arena, _arena._transforminfo__avatar_slot.Length);
		_arena._transforminfo__search_result_slot = parts<UIWidget>(_path + "/search_result_slot", _arena, _arena._transforminfo__search_result_slot.Length);
		_arena._prefab_ui_pvp_search_result_slot = part<ui_pvp_search_result_slot>("prefab/ui_pvp_search_result_slot", null);

		_path = "res_ui_base/panel/panel_arena_history";
		ui_panel_arena_history _history = part<ui_panel_arena_history>(_path, null);
		_history._list = part<UIDragScrollViewListVertical>(_path + "/list", _history);
		_history._list._grid.arrangement = UIGrid.Arrangement.Vertical;
		_history._list._panel.baseClipRegion = new Vector4(0, -280, 600, 640);
		UIDragScrollViewSlotVertical _row = part<UIDragScrollViewSlotVertical>(_path + "/row", null);
		_row._widget.SetDimensions(600, 80);
		_row._transforminfo__slots = parts<UIWidget>(_path + "/row/slot", _row, 1);
		_row._prefab_slot = part<ui_arena_history_slot>("prefab/ui_arena_history_slot", null).gameObject;
		_row._set_data_funcion_name = "set_data__by_object";
		_history._list._prefab_ui_slot_container = _row;
	}
	// The shop: its lists of widgets, which it reaches by position (six texts, three gacha
	// anchors), and its scroll prefab's ScrollView; the point shop's buy popup's lists of labels.
	public static void wire_shop(mgr_gui p_gui)
	{
		string _path = "res_ui_base/panel/panel_shop_etc";
		ui_panel_shop_etc _shop = part<ui_panel_shop_etc>(_path, null);
		list(_shop.textList, _path + "/text", _shop, 6);
		list(_shop._lst_trs_gacha, _path + "/gacha", _shop, 3);
		scroll_view(_path + "/scrollview/ScrollView", _shop.Pf_scrollview);
		apart(_shop.Pf_scrollview, _shop._pf_gacha, _shop.Pf_scrollview.GetComponent<UIScrollViewExtension>()._pf_unit);

		_path = "res_ui_base/panel/panel_equip_buy_popup";
		ui_panel_equip_buy_popup _popup = part<ui_panel_equip_buy_popup>(_path, null);
		list(_popup._lst_l_text, _path + "/text", _popup, 4);
		list(_popup._lst_l_attr, _path + "/attr", _popup, 1);
		list(_popup._lst_skill_attr, _path + "/skill_attr", _popup, 1);
		list(_popup._lst_lbl_name, _path + "/name", _popup, 4);
		list(_popup._lst_lbl_attr, _path + "/lbl_attr", _popup, 4);
	}

	// The mailbox: its scroll prefab's ScrollView and the rows' reward sprites by attach type;
	// the received-items popup's grade badges, grades 1 to 6.
	public static void wire_mail(mgr_gui p_gui)
	{
		string _path = "res_ui_base/panel/panel_mail";
		ui_panel_mail _mail = part<ui_panel_mail>(_path, null);
		scroll_view(_path + "/scrollview/ScrollView", _mail.pf_scrollview);
		GameObject _row = _mail.pf_scrollview.GetComponent<UIScrollViewExtension>()._pf_row;
		ui_unit_mail _unit = _row.GetComponent<ui_mail_row_container>()._pf_unit.GetComponent<ui_unit_mail>();
		apart(_mail.pf_scrollview, _row, _unit.gameObject);
		if (0 == _unit._list_reward_str.Count)
			foreach (FenteRio.e_mail_attach_type _type in System.Enum.GetValues(typeof(FenteRio.e_mail_attach_type)))
				_unit._list_reward_str.Add(p_gui.getRewardImage(_type.ToString()));

		_path = "res_ui_base/panel/panel_mail_reward";
		ui_panel_mail_reward _reward = part<ui_panel_mail_reward>(_path, null);
		while (_reward._list_grade.Count < 6)
			_reward._list_grade.Add(part<Transform>(_path + "/grade" + (_reward._list_grade.Count + 1), _reward).gameObject);
	}

	// The prefabs that fields name stand apart as assets of their own, not as children that each
	// copy carries along (a placeholder makes them children): only the copies are a list's rows.
	static void apart(params GameObject[] p_prefabs)
	{
		foreach (GameObject _pf in p_prefabs) _pf.transform.parent = null;
	}

	// A list of p_count blank parts under p_parent, by position.
	static void list<T>(System.Collections.Generic.List<T> p_list, string p_path, Component p_parent, int p_count) where T : Component
	{
		while (p_list.Count < p_count) p_list.Add(part<T>(p_path + p_list.Count, p_parent));
	}

	// A scroll prefab's inner ScrollView (a panel that scrolls), found by name.
	static void scroll_view(string p_path, GameObject p_scroll)
	{
		if (null != p_scroll.transform.FindChild("ScrollView")) return;
		part<UIPanel>(p_path, p_scroll.transform);
		part<UIScrollView>(p_path, null);
	}

	// The training area: mgr_gui's common buttons, and the difficulty picker's three slots with
	// its button.
	public static void wire_training(mgr_gui p_gui)
	{
		p_gui._prefab_ui_button = part<ui_button>("res_ui_base/common/ui_button", null);
		p_gui._prefab_ui_button_back = part<ui_button>("res_ui_base/common/ui_button_back", null);
		string _path = "res_ui_base/panel/panel_training_area_select_difficulty";
		ui_panel_training_area_select_difficulty _picker = part<ui_panel_training_area_select_difficulty>(_path, null);
		if (null != _picker._prefab__ui_training_area_difficulty_button) return;
		_picker._prefab__ui_training_area_difficulty_button = part<ui_training_area_difficulty_button>(_path + "/difficulty_button", null);
		_picker._transforminfo__difficulty_button = new UIWidget[3];
		for (int _i = 0; _i < 3; ++_i)
			_picker._transforminfo__difficulty_button[_i] = part<UIWidget>(_path + "/slot_" + _i, _picker);
		UISprite[] _icons = _picker._prefab__ui_training_area_difficulty_button._sprite_list;
		for (int _i = 0; _i < _icons.Length; ++_i)
		{
			_icons[_i] = part<UISprite>(_path + "/difficulty_button/icon_" + _i, _picker._prefab__ui_training_area_difficulty_button);
			_icons[_i].spriteName = "icon_difficulty_" + (_i + 1);
		}
	}

	// The screens before login: server select's full list (paged), its recommended and
	// last-played list and one row of its wrapped list of groups; the terms' two agreement
	// toggles, each telling the panel of its change; the reset screen.
	public static void wire_title(mgr_gui p_gui)
	{
		part<ui_panel_reset>("res_ui_base/panel/panel_reset", null);
		string _path = "res_ui_base/panel/panel_termsofuse";
		ui_panel_termsofuse _terms = part<ui_panel_termsofuse>(_path, null);
		for (int _i = 1; _i <= 2; ++_i)
		{
			UIToggle _toggle = part<UIToggle>(_path + "/toggle_" + _i, _terms);
			if (0 == _toggle.onChange.Count) _toggle.onChange.Add(new EventDelegate(_terms, "on_terms_" + _i));
		}

		_path = "res_ui_base/panel/panel_select_server";
		ui_panel_select_server _panel = part<ui_panel_select_server>(_path, null);
		if (null != _panel._ui_server_lst) return;
		_panel._ui_server_lst = part<ui_server_lst>(_path + "/server_lst", _panel);
		_panel._ui_reco_server_lst = part<ui_reco_server_lst>(_path + "/reco_server_lst", _panel);
		_panel._lst_group.Add(part<ui_gp_server_lst>(_path + "/gp_server_lst", _panel._ui_wrap_cont));
	}
}
