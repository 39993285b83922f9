/*
 * Checks the training area against the training_test account seeded as the class comment
 * describes: which modes open, what the difficulty picker shows, refusals for spent entries,
 * cooldown or level, a successful entry through dungeon ready, and the reward preview. Most tests
 * sign in through to_training_area and then open a mode's picker with to_difficulty; the last two
 * only load the tables and call util_dungeon on quest and item state they build by hand. Each
 * refusal is checked both by its message text and by the panel that did not open.
 */
using System.IO;
using FenteRio;
using UnityEngine;
using Xunit;

// The stand-in's seeds (trial_state.cs): the trials of Fire and Earth untouched, Water's three
// tries of the day used, Wind's one used and cooling down, the fifth mode's event over.
public class TrainingTests
{
	/// <summary>
	/// Runs the command script through host and returns its printed output without carriage
	/// returns.
	/// </summary>
	static string run(string p_commands)
	{
		StringWriter _out = new StringWriter();
		host.run(new StringReader(p_commands), _out);
		return _out.ToString().Replace("\r", "");
	}

	// Signed in (the first time as Hero), in the lobby, then the training area.
	static ui_panel_training_area to_training_area()
	{
		// Fresh prefs with the terms already agreed, so the start runs straight through patch and
		// server select.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url("--account training_test"));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\nclick ui_panel_enter_game on_connect_sns\nframes 40\n");
		if (null != mgr_gui.singleton._pl_nickname)
		{
			run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\n");
		}
		run("frames 60\nclick mgr_gui request_training_area\nframes 40\n");
		// host.find looks the panel up by name; the cast gives access to its button transforms.
		return (ui_panel_training_area)host.find("ui_panel_training_area");
	}

	// The difficulty buttons of a mode, in slot order.
	static ui_training_area_difficulty_button[] to_difficulty(int p_mode)
	{
		to_training_area();
		// on_click_button_1 to _5 open the modes: Fire 1, Water 2, Wind 3, Earth 4, and 5 the mode
		// whose event is over.
		run("click ui_panel_training_area on_click_button_" + p_mode + "\nframes 40\n");
		ui_panel_training_area_select_difficulty _picker = (ui_panel_training_area_select_difficulty)host.find("ui_panel_training_area_select_difficulty");
		ui_training_area_difficulty_button[] _buttons = new ui_training_area_difficulty_button[_picker._transforminfo__difficulty_button.Length];
		for (int _i = 0; _i < _buttons.Length; ++_i)
		{
			// GetComponentInChildren gives null for a slot without a button, and a caller's
			// on_click then fails.
			_buttons[_i] = _picker._transforminfo__difficulty_button[_i].GetComponentInChildren<ui_training_area_difficulty_button>();
		}
		return _buttons;
	}

	[Fact]
	public void only_the_modes_with_an_open_event_can_be_entered()
	{
		ui_panel_training_area _panel = to_training_area();
		Assert.True(_panel._transforminfo__button_1.GetComponentInChildren<UIButton>().isEnabled);
		Assert.True(_panel._transforminfo__button_4.GetComponentInChildren<UIButton>().isEnabled);
		UIButton _closed = _panel._transforminfo__button_5.GetComponentInChildren<UIButton>();
		// The fifth mode's event is over, so its button is disabled; OnClick is still called
		// directly to show the click opens nothing.
		Assert.False(_closed.isEnabled);
		_closed.OnClick();
		Assert.DoesNotContain("ui_panel_training_area_select_difficulty", run("frames 40\nshow\n"));
		_panel._transforminfo__button_1.GetComponentInChildren<UIButton>().OnClick();
		Assert.Contains("ui_panel_training_area_select_difficulty | Trial of Fire | Story | A cave of flame", run("frames 40\nshow\n"));
	}

	[Fact]
	public void the_difficulty_screen_shows_the_entries_left_the_cooldown_and_the_stamina()
	{
		to_difficulty(3);
		// Wind has used one of three entries, so 2/3, and its cooldown is just under ten minutes;
		// the pattern takes 10m or 9m and seconds because the cooldown ticks while the test runs.
		Assert.Matches(@"Trial of Wind \| Story \| .* \| Difficulty \| 5 \| Cooldown \| (10m|9m \d+s) +\| Entries left today \| 2/3", host.show());
		run("click ui_panel_training_area_select_difficulty on_click_back\nframes 40\nclick ui_panel_training_area on_click_button_2\nframes 40\n");
		string _water = host.show();
		// Water has used all three entries and is not cooling down, so no Cooldown row is shown.
		Assert.Contains("Trial of Water | Story | A flooded temple that rewards the patient. | Difficulty | 5 | Entries left today | 0/3", _water);
		Assert.DoesNotContain("Cooldown", _water);
	}

	[Fact]
	public void an_entry_with_no_entries_left_in_cooldown_or_below_the_level_is_refused_with_its_message()
	{
		// Water's first slot is refused because no entries are left.
		to_difficulty(2)[0].on_click();
		Assert.Contains("ui_panel_msg | Entries left today\n", run("frames 5\nshow\n"));
		run("click ui_panel_msg on_ok\nframes 30\nclick ui_panel_training_area_select_difficulty on_click_back\nframes 40\nclick ui_panel_training_area on_click_button_3\nframes 40\n");
		((ui_panel_training_area_select_difficulty)host.find("ui_panel_training_area_select_difficulty"))._transforminfo__difficulty_button[0].GetComponentInChildren<ui_training_area_difficulty_button>().on_click();
		Assert.Contains("ui_panel_msg | You can enter again when the cooldown ends.\n", run("frames 5\nshow\n"));
		ui_training_area_difficulty_button[] _earth = to_difficulty(4);
		// Earth's third slot needs level 10, above the new account's level 1.
		_earth[2].on_click();
		Assert.Contains("ui_panel_msg | You need level 10 to enter.\n", run("frames 5\nshow\n"));
		// None of the three refusals reached dungeon ready.
		Assert.DoesNotContain("ui_panel_dungeon_ready", host.show());
	}

	[Fact]
	public void an_allowed_entry_reaches_dungeon_ready_and_its_start_is_recorded_for_the_team_screen()
	{
		to_difficulty(4)[0].on_click();
		// Earth's first slot costs 2 stamina.
		Assert.Contains("ui_panel_dungeon_ready | Dungeon ready | Trial of Earth I | Stamina 2 |", run("frames 20\nshow\n"));
		run("click ui_panel_dungeon_ready on_click_start\nframes 5\n");
		// The started slot holds quest 2003.
		Assert.Equal(2003, mgr_dungeon_map.singleton._current_dungeon_slot_info.get_quest_index());
		// The very slot object, not a copy, is handed to the team screen, which is set to the
		// dungeon-team type.
		Assert.Same(mgr_dungeon_map.singleton._current_dungeon_slot_info, mgr_gui.singleton._team_setting_slot_info);
		Assert.Equal(ui_panel_team_new.e_panel_team_type.set_dungeon_team, mgr_gui.singleton._team_setting_type);
	}

	// The client's copy of Water's record predates the day's tries (made elsewhere), so the
	// picker lets the entry through: the server refuses it at the start with its message, no
	// scene loads and the stamina stays.
	[Fact]
	public void a_stage_with_no_entries_left_is_refused_at_the_start_with_its_message_and_stays_in_the_lobby()
	{
		to_training_area();
		st_event_info _events = web.singleton._user_info._st_player._event_info;
		// Removes the client's record of event 2, Water's, so the picker sees no tries used.
		_events._st_event_list.Remove(_events.get_st_event(2));
		run("click ui_panel_training_area on_click_button_2\nframes 40\n");
		((ui_panel_training_area_select_difficulty)host.find("ui_panel_training_area_select_difficulty"))._transforminfo__difficulty_button[0].GetComponentInChildren<ui_training_area_difficulty_button>().on_click();
		// on_click_start leaves dungeon ready; request_battle_start sends the start, and the
		// server's refusal arrives within 30 frames.
		string _shown = run("frames 20\nclick ui_panel_dungeon_ready on_click_start\nframes 5\nclick mgr_gui request_battle_start\nframes 30\nshow\n");
		Assert.Contains("ui_panel_msg | No entries are left today.\n", _shown);
		// The lobby stays with stamina unchanged at 5/10, no hud opens, and no quest is active.
		Assert.Contains("ui_panel_main | Hero | Lv 1 | 1000 | 50 | 5/10", _shown);
		Assert.DoesNotContain("ui_panel_hud", _shown);
		Assert.True(null == mgr_quest.singleton.get_active());
	}

	// The panel lists the reward group's own rewards; the item-source view also opens its prize
	// draw, whose avatar group is missing: the groups after it still count.
	[Fact]
	public void the_reward_preview_lists_the_avatars_items_consumables_and_coins_of_a_scenes_reward_groups()
	{
		// Fire's second slot, Trial of Fire II, lists one reward of each kind.
		to_difficulty(1)[1].on_click();
		Assert.Contains("| Trial of Fire II | Stamina 3 | Heroes: Fire Drake | Items: Flame Sword | Consumables: Fire Stone | Coins: 300 | Start", run("frames 20\nshow\n"));
		util_dungeon_item.reward_avatar_list _avatars = new util_dungeon_item.reward_avatar_list();
		util_dungeon_item.reward_item_list _items = new util_dungeon_item.reward_item_list();
		// Both lists are filled through ref; item_from also follows scene 2010's prize draw.
		util_dungeon_item.get_dungeon_reward_data(util_dungeon_item.e_dungeon_reward_type.item_from, table_scene.singleton.find_info(2010), ref _avatars, ref _items);
		// Hero 11 comes from the reward group itself, as the prize draw's avatar group is missing;
		// the items, consumables and coins of the groups after it still arrive.
		Assert.Equal(new int[] { 11 }, _avatars._info_avatar_index_list.ToArray());
		Assert.Equal(new int[] { 3001, 3002 }, _items._info_item_index_list.ToArray());
		Assert.Equal(new int[] { 5001, 5002 }, _items._info_consume_index_list.ToArray());
		Assert.Equal(new int[] { 300 }, _items._info_coin_value_list.ToArray());
	}

	static void load_tables()
	{
		host.load_scene(server_stand_in.service_url("--account training_test"));
		host.frames(1);
		mgr_loader.singleton.load_table_base();
	}

	// Act 1: its first scenario quest is open (the first quest), the second closed; act 2: its
	// first opened by the server, the second closed. The first closed slot decides.
	[Fact]
	public void the_smallest_unlocked_act_is_the_one_before_the_first_closed_slot()
	{
		load_tables();
		// With 1003 open, act 1's second slot is still the first closed slot, so act index 0 is
		// reported.
		web.singleton._user_info.get_quest_info()._open_idx_list.Add(1003);
		Assert.Equal(0, util_dungeon.get_smallest_unlocked_dungeon_act_index());
		// Completing 1001 opens act 1's second slot, so the first closed slot moves into act 2 and
		// the index becomes 1.
		web.singleton._user_info.get_quest_info()._completed_idx_list.Add(1001);
		Assert.Equal(1, util_dungeon.get_smallest_unlocked_dungeon_act_index());
	}

	// The episode quest costs 3 of its group's memory piece (5003); the quest also names 5004.
	[Fact]
	public void the_episode_cost_check_reports_the_item_it_counted()
	{
		load_tables();
		st_consume_item _other = new st_consume_item();
		_other._index = 5004;
		_other._count = 9;
		st_consume_item _piece = new st_consume_item();
		_piece._index = 5003;
		_piece._count = 1;
		// 5004 is added first and with plenty, so a check that counted the wrong item would pass;
		// 5003 has only 1 of the 3 needed.
		web.singleton._user_info._st_consume_item_list.Add(_other);
		web.singleton._user_info._st_consume_item_list.Add(_piece);
		util_dungeon.dungeon_slot_info _slot = new util_dungeon.dungeon_slot_info();
		// set_data accepts quest 1031 as an episode quest in slot 0.
		Assert.True(_slot.set_data(0, 1031, ZENVOVIA.e_quest_type.EPISODE_QUEST));
		int _id = 0;
		int _cost = 0;
		// The check fails and reports through ref the item it counted, 5003, and its cost, 3.
		Assert.False(_slot.has_enough_cost_for_episode_dungeon(ref _id, ref _cost));
		Assert.Equal(5003, _id);
		Assert.Equal(3, _cost);
	}
}
