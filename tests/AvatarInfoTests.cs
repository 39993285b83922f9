/*
 * Covers the avatar screens and the stat and inventory code behind them. The UI tests sign in as
 * Hero through host commands, open the avatar info and read panel text from host.show. The others
 * only load the scene and tables through load_tables and call util_avatar_stat and mgr_inven
 * directly on records built by record. Those direct tests work on the singletons web and
 * mgr_inven, so the account ids each one sets or creates decide which inventory a call sees.
 */
using System.Collections.Generic;
using System.IO;
using FenteRio;
using UnityEngine;
using Xunit;

public class AvatarInfoTests
{
	static string run(string p_commands)
	{
		StringWriter _out = new StringWriter();
		host.run(new StringReader(p_commands), _out);
		return _out.ToString().Replace("\r", "");
	}

	// In the lobby of a stand-in of its own (the option names it), then the avatar info.
	static void to_avatar_info(string p_options)
	{
		// PlayerPrefs are not cleared here: each test clears them itself, so sort prefs set
		// between clearing and loading reach the panel.
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url(p_options));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\n");
		run("click ui_panel_enter_game on_connect_sns\nframes 40\ntype ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\n");
		run("click mgr_gui request_avatar_info\nframes 40\n");
	}

	// The scene with its tables, no server.
	static void load_tables()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		mgr_loader.singleton.load_table_base();
	}

	static st_avatar record(int p_index, int p_exp, int p_enchant_step, string p_weapon_id, int p_weapon_index)
	{
		// The record is read from the same dictionary form the server answers with: a fixed id of
		// 9, exp, enchant step, and the weapon nested under equips.
		Dictionary<string, object> _weapon = new Dictionary<string, object> { { "id", p_weapon_id }, { "index", p_weapon_index } };
		st_avatar _st = new st_avatar();
		_st.read(new Dictionary<string, object> { { "id", 9L }, { "index", p_index }, { "exp", p_exp }, { "enchant_step", p_enchant_step },
			{ "equips", new Dictionary<string, object> { { "weapon", _weapon } } } });
		return _st;
	}

	[Fact]
	public void the_owned_avatars_are_listed_with_the_owned_and_max_count_in_the_saved_order()
	{
		PlayerPrefs.DeleteAll();
		// Ascending by level gives 102, 101, 103, which is not index order, so the check shows the
		// saved sort was applied.
		PlayerPrefs.SetInt(Constant.Logic._prefkey__avatar_sort_by, (int)e_avatar_sort_by.level);
		PlayerPrefs.SetInt(Constant.Logic._prefkey__avatar_sort_order, (int)e_sort_order.ascending);
		to_avatar_info("--account avatar_list");
		Assert.Contains("ui_panel_avatar_info | Bran | Lv 3 | +0 | Oak Shield | HP 940 | ATK 87 | DEF 104 | MDEF 36 | Owned | 3/20", host.show());
		UIDragScrollViewListHorizontal _list = ((ui_panel_avatar_info)host.find("ui_panel_avatar_info"))._bottom._list;
		List<int> _order = new List<int>();
		// Columns are read until get_column_container returns null; each column's first data entry
		// gives the avatar index.
		for (int _i = 0; null != _list.get_column_container(_i); ++_i)
			_order.Add(((util_avatar_slot_info)_list.get_column_container(_i).get_data_list()[0]).get_info_avatar_index());
		Assert.Equal(new List<int> { 102, 101, 103 }, _order);
	}

	[Fact]
	public void the_detail_list_shows_each_avatars_weapon_and_enchant_materials()
	{
		PlayerPrefs.DeleteAll();
		to_avatar_info("--account avatar_detail");
		Assert.Contains("ui_panel_own_avatar_detail | 3/20 | Lv 7 | +1 | Cyra | Ash Staff | Lv 5 | +1 | Aria | Iron Sword | Lv 3 | Bran | Oak Shield",
			run("click ui_container_avatar_info__bottom on_click_avatar_list_detail\nframes 40\nshow\n"));
		ui_avatar_list_slot__detail _aria = null;
		foreach (ui_avatar_list_slot__detail _slot in Object.FindObjectsOfType<ui_avatar_list_slot__detail>())
			if (_slot.gameObject.activeInHierarchy && "Aria" == _slot._label_avatar_name.text) _aria = _slot;
		List<string> _materials = new List<string>();
		foreach (ui_enchant_material_slot_type5 _m in _aria.GetComponentsInChildren<ui_enchant_material_slot_type5>())
			_materials.Add(_m.get_slot_data()._consume_item_index + " " + _m.get_equip_state() + " " + _m._sprite_icon.gameObject.activeSelf + " " + _m._sprite_plus.gameObject.activeSelf);
		// Step 1 of Aria's enchant takes sapphire, feather and crystal: two are put in, a feather is owned.
		Assert.Equal(new List<string> { "303 equiped True False", "304 can_equip False True", "305 equiped True False" }, _materials);
	}

	[Fact]
	public void expanding_the_avatar_slots_asks_then_the_count_rises()
	{
		PlayerPrefs.DeleteAll();
		to_avatar_info("--account avatar_expand");
		Assert.Contains("ui_panel_msg | Add 5 avatar slots for 20 gems?", run("click ui_container_avatar_info__bottom on_click_expand_avatar_slot\nframes 5\nshow\n"));
		// The dialog alone changes nothing: the maximum stays 20 until OK is clicked.
		Assert.Equal(20u, web.singleton._user_info._max_avatar_slot_count);
		string _after = run("click ui_panel_msg on_ok\nframes 30\nshow\n");
		Assert.Contains("| Owned | 3/25 |", _after);
		Assert.Contains("ui_panel_main | Hero | Lv 1 | 1000 | 30 |", _after);
	}

	[Fact]
	public void an_avatar_records_stats_come_out_of_its_level_weapon_and_enchant_step()
	{
		load_tables();
		user_info _other = new user_info();
		_other._aid = "other";
		util_avatar_stat.avatar_stat_data _stat = new util_avatar_stat.avatar_stat_data();
		// Aria at level 5 (exp 700), past enchant step 0 (ruby ATK 10, iron ore HP 50), with the iron sword (ATK 30, critical damage 10).
		util_avatar_stat.get_result_stat_from_st_avatar(_other, record(101, 700, 1, "x1", 201), ref _stat);
		Assert.True(_stat._valid);
		Assert.Equal(500 + 4 * 50 + 50, _stat._max_hp);
		Assert.Equal(80 + 4 * 8 + 10 + 30, _stat._atk);
		Assert.Equal(40 + 4 * 4, _stat._def);
		Assert.Equal(20 + 4 * 2, _stat._mdef);
		Assert.Equal(150 + 10, _stat._critical_damage);
		// Computing stats for another account must leave no inventory for it and no object
		// containers behind.
		Assert.Null(mgr_inven.singleton.find_player_inven("other"));
		Assert.Empty(mgr_obj.singleton._dic_container);
	}

	[Fact]
	public void the_stats_of_the_players_own_record_keep_its_weapon_and_inventory()
	{
		load_tables();
		web.singleton._user_info._aid = "me";
		st_avatar _st = record(102, 250, 0, "w2", 202);
		// The player's inventory holds the weapon before the calculation, so the Assert.Same below
		// shows the calculation kept that very item.
		mgr_inven.singleton.create_inven("me");
		char_item _weapon = mgr_inven.singleton.create_and_add_item_from_st_item("me", _st._st_equips._weapon_st_item);
		util_avatar_stat.avatar_stat_data _stat = new util_avatar_stat.avatar_stat_data();
		util_avatar_stat.get_result_stat_from_st_avatar(web.singleton._user_info, _st, ref _stat);
		// Two level-ups give 940 in all: 700 + 140 + 100.
		Assert.Equal(700 + 2 * 70 + 100, _stat._max_hp);
		Assert.Same(_weapon, mgr_inven.singleton.find_item("me", "w2"));
	}

	[Fact]
	public void an_inventory_adds_finds_and_removes_items_per_account_and_reuses_a_removed_id()
	{
		load_tables();
		mgr_inven.singleton.create_inven("a");
		mgr_inven.singleton.create_inven("b");
		char_item _sword = mgr_inven.singleton.create_and_add_item_from_st_item("a", new st_item { _id = "s1", _index = 201 });
		mgr_inven.singleton.create_and_add_item_from_st_item("a", new st_item { _id = "s2", _index = 203 });
		Assert.Same(_sword, mgr_inven.singleton.find_item("a", "s1"));
		Assert.Equal(ZENVOVIA.e_item_equip.WEAPON, _sword.get_equip_type());
		// Lookups are per account: b finds nothing under a's string id.
		Assert.Null(mgr_inven.singleton.find_item("b", "s1"));
		mgr_inven.singleton.remove_item("a", "s1");
		Assert.Null(mgr_inven.singleton.find_item("a", "s1"));
		char_item _staff = mgr_inven.singleton.create_and_add_item_from_st_item("b", new st_item { _id = "s3", _index = 203 });
		// The numeric id freed by removing s1 from a goes to b's next item, so numeric ids come
		// from one pool across accounts while string-id lookups stay per account.
		Assert.Equal(_sword.get_id(), _staff.get_id());
		Assert.Null(mgr_inven.singleton.find_item("a", "s3"));
	}
}
