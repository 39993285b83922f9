using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// The avatar info and its owned lists (through the panel stack), its sort option, the pools of
/// avatar, item and material slots, message boxes at a depth, and shared text and colours.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	Stack<ui_avatar_slot_type1> _pool_ui_avatar_slot_type1 = new Stack<ui_avatar_slot_type1>();
	Stack<ui_item_slot_type4> _pool_ui_item_slot_type4 = new Stack<ui_item_slot_type4>();
	Stack<ui_enchant_material_slot_base> _pool_ui_enchant_material_slot_type5 = new Stack<ui_enchant_material_slot_base>();

	/// <summary>
	/// The lobby's avatar info: the player's avatars, the first one shown. The shop catalogue (the
	/// price of more avatar slots) is asked for first when not yet loaded.
	/// </summary>
	public void request_avatar_info()
	{
		if (!FenteRio.web.singleton._db_basis_info._shop_basis_info._b_load_succeed)
		{
			FenteRio.web.singleton.send_shop_info_select_req(on_avatar_info_shop_info);
			return;
		}
		request_panel_stack(e_ui_panel_type.avatar_info_final, request_avatar_info_inner, new object[] { null });
	}

	void on_avatar_info_shop_info(object[] p_parameters)
	{
		if ((bool)p_parameters[0])
		{
			request_avatar_info();
		}
	}

	void request_avatar_info_inner(panel_stack_data p_data, bool p_back_to_current)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_avatar_info", e_ui_anchor._e_center);
		ui_panel_avatar_info panel = any.GetComponent<ui_panel_avatar_info>();
		p_data._panel = panel;
		panel.initialize_before_first_update(p_data, p_back_to_current);
		panel.start_panel();
	}

	public void request_avatar_info_list_normal(ui_panel_avatar_info p_parent)
	{
		request_panel_stack(e_ui_panel_type.avatar_list_normal, request_avatar_info_list_inner, p_parent);
	}

	public void request_avatar_info_list_detail(ui_panel_avatar_info p_parent)
	{
		request_panel_stack(e_ui_panel_type.avatar_list_detail, request_avatar_info_list_inner, p_parent);
	}

	void request_avatar_info_list_inner(panel_stack_data p_data, bool p_back_to_current)
	{
		ui_panel_avatar_info parent = (ui_panel_avatar_info)p_data._parameters[0];
		if (e_ui_panel_type.avatar_list_detail == p_data._panel_type)
		{
			ui_panel_own_avatar_detail detail = create_ui_by_path("res_ui_base/panel/panel_own_avatar_detail", e_ui_anchor._e_center).GetComponent<ui_panel_own_avatar_detail>();
			_pl_own_avatar_detail = detail;
			p_data._panel = detail;
			detail.initialize_before_first_update(parent);
			detail.start_panel();
			return;
		}
		ui_panel_own_avatar normal = create_ui_by_path("res_ui_base/panel/panel_own_avatar", e_ui_anchor._e_center).GetComponent<ui_panel_own_avatar>();
		_pl_own_avatar = normal;
		p_data._panel = normal;
		normal.initialize_before_first_update(parent);
		normal.start_panel();
	}

	/// <summary>
	/// The owned list's sort option over p_parent; p_callback when it is set.
	/// </summary>
	public void request_avatar_info_option(query_empty p_callback, ui_panel_avatar_info p_parent, e_ui_panel_type p_from)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_avatar_info_option", e_ui_anchor._e_center);
		ui_panel_avatar_info_option panel = any.GetComponent<ui_panel_avatar_info_option>();
		panel.initialize_before_first_update(p_callback, p_from);
		UIPanel ui_panel = any.GetComponent<UIPanel>();
		ui_panel.depth = get_popup_depth_front();
		panel.start_panel();
	}

	/// <summary>
	/// The collection (illustrated book) from the avatar info, on the panel stack.
	/// </summary>
	public void request_lobby_collection_from_avatar_info(obj_container p_avatar)
	{
		request_panel_stack(e_ui_panel_type.collection, request_lobby_collection_inner, p_avatar);
	}

	void request_lobby_collection_inner(panel_stack_data p_data, bool p_back_to_current)
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_collection", e_ui_anchor._e_center);
		_pl_collection = any.GetComponent<ui_panel_collection_attr>();
		p_data._panel = _pl_collection;
		_pl_collection.start_panel();
	}

	public ui_avatar_slot_type1 get_ui_avatar_slot_type1()
	{
		ui_avatar_slot_type1 slot = 0 < _pool_ui_avatar_slot_type1.Count ? _pool_ui_avatar_slot_type1.Pop() : (ui_avatar_slot_type1)Instantiate(_prefab_ui_avatar_slot_type1);
		util_common.set_active_force(slot.gameObject, true);
		return slot;
	}

	public void return_ui_avatar_slot_type1(ui_avatar_slot_type1 p_slot)
	{
		util_common.set_active_force(p_slot.gameObject, false);
		p_slot.transform.parent = _container_inactive.transform;
		_pool_ui_avatar_slot_type1.Push(p_slot);
	}

	public ui_item_slot_type4 get_ui_item_slot_type4()
	{
		ui_item_slot_type4 slot = 0 < _pool_ui_item_slot_type4.Count ? _pool_ui_item_slot_type4.Pop() : (ui_item_slot_type4)Instantiate(_prefab_ui_item_slot_type4);
		util_common.set_active_force(slot.gameObject, true);
		return slot;
	}

	public ui_enchant_material_slot_base get_ui_enchant_material_slot_type5()
	{
		ui_enchant_material_slot_base slot = 0 < _pool_ui_enchant_material_slot_type5.Count ? _pool_ui_enchant_material_slot_type5.Pop() : (ui_enchant_material_slot_base)Instantiate(_prefab_ui_enchant_material_slot_type5);
		util_common.set_active_force(slot.gameObject, true);
		return slot;
	}

	/// <summary>
	/// A message box at p_depth; OK / Cancel call the receiver's methods by name.
	/// </summary>
	public ui_panel_msg request_message_box(string p_msg, e_ui_msg p_type, int p_depth, GameObject p_receiver = null, string p_callback_ok = null, string p_callback_cancel = null)
	{
		ui_panel_msg msg = show_msg(e_ui_msg_type._e_normal, p_msg, p_type, p_receiver, p_callback_ok, p_callback_cancel);
		if (null != msg)
		{
			msg.GetComponent<UIPanel>().depth = p_depth;
		}
		return msg;
	}

	/// <summary>
	/// A passing message box: it closes by itself after _temp_log_time.
	/// </summary>
	public ui_panel_msg request_message_box_temp_log(string p_msg, e_ui_msg p_type, int p_depth)
	{
		ui_panel_msg msg = show_msg(e_ui_msg_type._e_notice, p_msg, p_type, null, null, null, _temp_log_time, null);
		if (null != msg)
		{
			msg.GetComponent<UIPanel>().depth = p_depth;
		}
		return msg;
	}

	public float _temp_log_time = 2f;

	/// <summary>
	/// The shared builder, emptied.
	/// </summary>
	public StringBuilder get_string_builder()
	{
		_string_builder.Length = 0;
		return _string_builder;
	}

	/// <summary>
	/// An element's colour: _list_hero_color by the element's number; white without one.
	/// </summary>
	public Color get_element_color(ZENVOVIA.e_elem p_element)
	{
		int idx = (int)p_element;
		if (null == _list_hero_color || idx >= _list_hero_color.Count)
		{
			return Color.white;
		}
		return _list_hero_color[idx];
	}
}
