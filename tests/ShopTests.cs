/*
 * Covers the point shop against a server seeded with the shared shop_test account: the listed
 * goods and their refresh countdown, a paid restock, a purchase through the popup, gacha draws,
 * and a special offer's daily limit and cooldown. Every test starts with to_shop, which clears
 * PlayerPrefs, stores the terms agreement, then clicks through patch, server select, sign-in and a
 * nickname if one is asked, and opens the shop. The assertions compare the panel's widgets and
 * shown text with the player state in web.singleton._user_info and the shop basis tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using FenteRio;
using Xunit;

public class ShopTests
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

	// Signed in on the shop's own stand-in (the tests share its account), the shop open on its
	// normal goods.
	static ui_panel_shop_etc to_shop()
	{
		// Clears prefs so each test starts fresh, then stores the agreement so the terms panel is
		// skipped.
		UnityEngine.PlayerPrefs.DeleteAll();
		UnityEngine.PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url("--account shop_test"));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\n");
		run("click ui_panel_enter_game on_connect_sns\nframes 40\n");
		// The account is shared by every test here, so only the first sign-in is asked for a
		// nickname.
		if (null != mgr_gui.singleton._pl_nickname)
		{
			run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\n");
		}
		run("frames 60\nclick mgr_gui request_shop_etc\nframes 30\n");
		return mgr_gui.singleton._pl_shop_etc;
	}

	/// <summary>
	/// The point-shop ids of the current list in order; a restock is detected by comparing two of
	/// these lists.
	/// </summary>
	static List<long> goods()
	{
		List<long> _ids = new List<long>();
		foreach (st_product _st in web.singleton._user_info._st_item_shop_list)
		{
			_ids.Add((long)_st._pointshop_id);
		}
		return _ids;
	}

	static TimeSpan countdown(ui_panel_shop_etc p_shop)
	{
		// The label holds a TimeSpan text such as 02:59:58; TimeSpan.Parse throws on any other
		// format.
		return TimeSpan.Parse(p_shop._lbl_refreshtime.text);
	}

	[Fact]
	public void the_normal_goods_come_from_the_server_and_the_countdown_runs()
	{
		ui_panel_shop_etc _shop = to_shop();
		Assert.Equal(4, web.singleton._user_info._st_item_shop_list.Count);
		Assert.Equal(4, _shop._list_unit_shop.Count);
		info_point_shop _first = web.singleton._db_basis_info._shop_basis_info.get_point_shop_info(goods()[0]);
		Assert.Contains(table_item.singleton.find_item((int)_first.info_product_id).get_full_name() + " | " + _first.info_cost, host.show());
		TimeSpan _before = countdown(_shop);
		// The countdown must be above zero and at most three hours.
		Assert.True(TimeSpan.Zero < _before && _before <= TimeSpan.FromHours(3));
		// Over a second of real time, then frames, so the label redraws with a smaller value.
		Thread.Sleep(1100);
		host.frames(20);
		Assert.True(countdown(_shop) < _before);
	}

	[Fact]
	public void a_paid_refresh_asks_first_then_gets_a_new_list()
	{
		ui_panel_shop_etc _shop = to_shop();
		List<long> _before = goods();
		ulong _cash = web.singleton._user_info._cash;
		// The restock asks first; the list and the cash stay unchanged until on_ok.
		Assert.Contains("ui_panel_msg | Restock the goods now for 20 cash?", run("click ui_panel_shop_etc on_refreshtime\nframes 5\nshow\n"));
		Assert.Equal(_before, goods());
		run("click ui_panel_msg on_ok\nframes 30\n");
		Assert.NotEqual(_before, goods());
		// Cash falls by exactly the 20 named in the prompt, and the panel still shows four units.
		Assert.Equal(_cash - 20, web.singleton._user_info._cash);
		Assert.Equal(4, _shop._list_unit_shop.Count);
	}

	[Fact]
	public void buying_through_the_popup_spends_the_balance_and_closes_it()
	{
		ui_panel_shop_etc _shop = to_shop();
		shop_basis_info _basis = web.singleton._db_basis_info._shop_basis_info;
		// The first good not yet bought and priced in COIN, so the popup purchase spends coin;
		// FindIndex gives -1 if there is none, and goods()[-1] then throws.
		int _idx = web.singleton._user_info._st_item_shop_list.FindIndex(delegate (st_product _st) {
			return 0 == (long)_st._purchase_count && "COIN" == _basis.get_point_shop_info((long)_st._pointshop_id).info_cost_type;
		});
		info_point_shop _info = _basis.get_point_shop_info(goods()[_idx]);
		ulong _coin = web.singleton._user_info._coin;
		int _items = web.singleton._user_info._st_item_list.Count;
		// The test relies on the shop units following the list's order, so the same index opens
		// this good's popup.
		_shop._list_unit_shop[_idx].on_click();
		host.frames(20);
		Assert.Contains("ui_panel_equip_buy_popup | " + table_item.singleton.find_item((int)_info.info_product_id).get_name(), host.show());
		run("click ui_panel_equip_buy_popup on_buy\nframes 60\n");
		Assert.DoesNotContain("ui_panel_equip_buy_popup", host.show());
		Assert.Equal(_coin - (ulong)_info.info_cost, web.singleton._user_info._coin);
		Assert.Equal(_items + 1, web.singleton._user_info._st_item_list.Count);
		// The bought good stays listed, marked Sold out.
		Assert.Equal("Sold out", _shop._list_unit_shop[_idx]._lbl_state.text);
	}

	[Fact]
	public void a_gacha_draws_with_enough_balance_and_is_refused_with_a_message_without()
	{
		ui_panel_shop_etc _shop = to_shop();
		ulong _coin = web.singleton._user_info._coin;
		ulong _cash = web.singleton._user_info._cash;
		// Slot 0 is the premium gacha and slot 1 the item gacha, as the name checks below confirm.
		ui_unit_shop_gacha _premium = _shop._list_unit_gacha[0];
		ui_unit_shop_gacha _item_gacha = _shop._list_unit_gacha[1];
		Assert.Equal("Premium Gacha", _premium._lbl_name.text);
		_premium.on_click();
		// The seeded cash is too little for the premium draw: a message, no result panel, and no
		// cash spent.
		Assert.Contains("ui_panel_msg | You do not have enough to pay for this.", run("frames 20\nshow\n"));
		Assert.Null(mgr_gui.singleton._pl_gacha_result);
		Assert.Equal(_cash, web.singleton._user_info._cash);
		run("click ui_panel_msg on_ok\nframes 40\n");

		Assert.Equal("Item Gacha", _item_gacha._lbl_name.text);
		_item_gacha.on_click();
		host.frames(20);
		Assert.NotNull(mgr_gui.singleton._pl_gacha_result);
		// The item draw costs 100 coin and appends one item, 101, 102 or 103, at the end of the
		// item list.
		Assert.Equal(_coin - 100, web.singleton._user_info._coin);
		st_item _drawn = web.singleton._user_info._st_item_list[web.singleton._user_info._st_item_list.Count - 1];
		Assert.Contains((int)_drawn._index, new int[] { 101, 102, 103 });
		Assert.Contains("ui_panel_gacha_result | " + table_item.singleton.find_item((int)_drawn._index).get_full_name(), host.show());
	}

	[Fact]
	public void a_special_offer_bought_to_its_daily_count_is_offered_again_only_when_its_cooldown_ends()
	{
		ui_panel_shop_etc _shop = to_shop();
		// Tab 2 lists the special offers; the unit in slot 1 is shop info 11.
		run("click ui_panel_shop_etc on_tab2\nframes 5\n");
		shop_info _shop_info = web.singleton._user_info._shop_info;
		info_shop _offer = web.singleton._db_basis_info._shop_basis_info.get_shop_info(11);
		ui_unit_shop_etc _unit = _shop._list_unit_shop[1];
		Assert.Contains(_offer, _shop_info.get_special_purchase_info_shop_list());
		Assert.Equal("Special price: 1/1 left today", _unit._lbl_state.text);
		_unit.on_click();
		host.frames(20);
		// Its one daily purchase used, the special list becomes null and the unit falls back to
		// its normal cost of 400.
		Assert.Null(_shop_info.get_special_purchase_info_shop_list());
		Assert.Equal("400", _shop._list_unit_shop[1]._lbl_cost.text);
		// util._server_time_gap shifts the client's reckoning of server time; finally restores it
		// so later tests see the real clock.
		TimeSpan _gap = util._server_time_gap;
		try
		{
			// A new day, inside the 25 hours' delay; then past it.
			util._server_time_gap = _gap + TimeSpan.FromHours(24) + TimeSpan.FromMinutes(1);
			// DrawFuncShop recomputes the offers from the shifted time.
			_shop.DrawFuncShop();
			Assert.Null(_shop_info.get_special_purchase_info_shop_list());
			util._server_time_gap = _gap + TimeSpan.FromHours(25) + TimeSpan.FromMinutes(1);
			_shop.DrawFuncShop();
			Assert.Contains(_offer, _shop_info.get_special_purchase_info_shop_list());
			// Past the delay the offer returns at its special cost of 0.
			Assert.Equal("0", _shop._list_unit_shop[1]._lbl_cost.text);
		}
		finally
		{
			util._server_time_gap = _gap;
		}
	}
}
