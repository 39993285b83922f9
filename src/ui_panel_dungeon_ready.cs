using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Dungeon ready: the chosen dungeon's name, its stamina cost and the rewards it may give (heroes,
/// items, consume items, coins), with the start that takes a team in. The team screen and the
/// battle come with "The battle".
/// </summary>
public class ui_panel_dungeon_ready : ui_panel_base
{
	public UILabel _label_static_title;
	public UILabel _label_value_name;
	public UILabel _label_value_cost;
	public UILabel _label_value_reward_avatar;
	public UILabel _label_value_reward_item;
	public UILabel _label_value_reward_consume;
	public UILabel _label_value_reward_coin;

	public UIWidget _transforminfo__back;
	private ui_button _button_back;
	public UIWidget _transforminfo__start;
	private ui_button _button_start;

	private util_dungeon.dungeon_slot_info _dungeon_slot_info;

	//! the stack's parameters: the dungeon, then the popup depth.
	public void initialize__before_first_update(mgr_gui.panel_stack_data p_panel_stack_data)
	{
		_dungeon_slot_info = (util_dungeon.dungeon_slot_info)p_panel_stack_data._parameters[0];
		mgr_gui.adjust_depth(gameObject, (int)p_panel_stack_data._parameters[1]);

		_button_back = mgr_gui.singleton.get_ui_button_back();
		util_common.set_parent(_transforminfo__back.transform, _button_back.transform);
		_button_back.set_data(null, _transforminfo__back, this, "on_click_back");
		_button_start = mgr_gui.singleton.get_ui_button();
		util_common.set_parent(_transforminfo__start.transform, _button_start.transform);
		_button_start.set_data(table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.BATTLE_START), _transforminfo__start, this, "on_click_start");

		scene_info _scene_info = _dungeon_slot_info.get_scene_info();
		_label_static_title.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.READY_TO_ENTER_DUNGEON);
		_label_value_name.text = table_string.singleton.get_string_by_key(_scene_info.info_name_id);
		_label_value_cost.text = table_coding_string.singleton.get_coding_string(ZENVOVIA.e_coding_string.STAMINA) + " " + _dungeon_slot_info.get_info_quest().info_value;

		util_dungeon_item.reward_avatar_list _avatar_list = new util_dungeon_item.reward_avatar_list();
		util_dungeon_item.reward_item_list _item_list = new util_dungeon_item.reward_item_list();
		util_dungeon_item.get_dungeon_reward_data(util_dungeon_item.e_dungeon_reward_type.dungeon_ready, _scene_info, ref _avatar_list, ref _item_list);

		List<string> _names = new List<string>();
		foreach (int _id in _avatar_list._info_avatar_index_list)
		{
			info_avatar _info = table_avatar.singleton.find_avatar(_id);
			_names.Add(null == _info ? _id.ToString() : _info.get_name());
		}
		set_reward_text(_label_value_reward_avatar, ZENVOVIA.e_coding_string.OBTAIN_POSSIBLE_AVATAR, _names);

		_names = new List<string>();
		foreach (int _id in _item_list._info_item_index_list)
		{
			info_item _info = table_item.singleton.find_item(_id);
			_names.Add(null == _info ? _id.ToString() : table_string.singleton.get_string_by_key(_info.info_name_id));
		}
		set_reward_text(_label_value_reward_item, ZENVOVIA.e_coding_string.OBTAIN_POSSIBLE_ITEM, _names);

		_names = new List<string>();
		foreach (int _id in _item_list._info_consume_index_list)
		{
			info_consume_item _info = table_consume_item.singleton.get_info_consume_item(_id);
			_names.Add(null == _info ? _id.ToString() : _info.get_name());
		}
		set_reward_text(_label_value_reward_consume, ZENVOVIA.e_coding_string.CONSUME, _names);

		set_reward_text(_label_value_reward_coin, ZENVOVIA.e_coding_string.COIN, _item_list._info_coin_value_list.ConvertAll(delegate (int p_value) { return p_value.ToString(); }));
	}

	//! a kind of reward: its caption and the rewards, or nothing when there are none.
	private void set_reward_text(UILabel p_label, ZENVOVIA.e_coding_string p_caption, List<string> p_names)
	{
		p_label.text = 0 == p_names.Count ? string.Empty : table_coding_string.singleton.get_coding_string(p_caption) + ": " + string.Join(", ", p_names.ToArray());
	}

	/// <summary>
	/// Short of its cost, a message says what lacks; else the dungeon goes on to its team screen.
	/// </summary>
	public void on_click_start()
	{
		if (!_dungeon_slot_info.has_enough_cost__with_msgbox())
		{
			return;
		}
		util_dungeon.request_dungeon_enter_panel(_dungeon_slot_info);
	}

	public void on_click_back()
	{
		mgr_gui.singleton.request_finish_current_ui_panel__to_back();
	}

	public override string type()
	{
		return type_name();
	}

	public static string type_name()
	{
		return "pl_dungeon_ready";
	}
}
