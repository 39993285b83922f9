using System.Collections.Generic;
using System.IO;
using FenteRio;
using UnityEngine;
using Xunit;

public class MailTests
{
	static string run(string p_commands)
	{
		StringWriter _out = new StringWriter();
		host.run(new StringReader(p_commands), _out);
		return _out.ToString().Replace("\r", "");
	}

	// From the start to the nickname panel of a new account, on a stand-in of its own: the options
	// name its seed, so each test has its own mailbox.
	static void to_nickname(string p_options)
	{
		// Deleting prefs forgets any saved login. The terms flag is set again right after because
		// DeleteAll cleared it.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url(p_options));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\n");
		run("click ui_panel_enter_game on_connect_sns\nframes 40\n");
	}

	// In the lobby with the mailbox open.
	static ui_panel_mail to_mailbox(string p_options)
	{
		to_nickname(p_options);
		// Sending the nickname finishes account creation and lands in the lobby. The 10 frames
		// after the mail request let the panel fill its list.
		run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\n");
		run("click mgr_gui request_mail\nframes 10\n");
		return mgr_gui.singleton._pl_mail;
	}

	// The mailbox opened again: the server's list now.
	static ui_panel_mail to_mailbox_again()
	{
		// Leaves whatever panel is current and returns the panel field as it stands after 10
		// frames, so a failed open shows up as null.
		run("click mgr_gui request_mail\nframes 10\n");
		return mgr_gui.singleton._pl_mail;
	}

	// The mailbox's rows by sender (the row prefab's own unit is blank).
	static List<ui_unit_mail> rows(ui_panel_mail p_mail)
	{
		List<ui_unit_mail> _rows = new List<ui_unit_mail>();
		foreach (ui_unit_mail _unit in p_mail.GetComponentsInChildren<ui_unit_mail>())
		{
			// Skips rows whose sender label is null or empty. The null check comes first, so text
			// is never read on a null label.
			if (null != _unit.lbl_name && string.Empty != _unit.lbl_name.text) _rows.Add(_unit);
		}
		return _rows;
	}

	static ui_unit_mail row(ui_panel_mail p_mail, string p_sender, string p_desc)
	{
		// Returns the first matching row, or null. An empty p_desc matches any description,
		// because Contains of the empty string is true.
		return rows(p_mail).Find(delegate (ui_unit_mail _unit) {
			return _unit.lbl_name.text.Contains(p_sender) && _unit.lbl_desc.text.Contains(p_desc);
		});
	}

	static int count(string p_text, string p_line_start)
	{
		int _count = 0;
		// Counts whole lines that start with the prefix, for example 2 when two lines begin with
		// "ui_panel_event".
		foreach (string _line in p_text.Split('\n')) if (_line.StartsWith(p_line_start)) ++_count;
		return _count;
	}

	[Fact]
	public void the_mailbox_lists_the_servers_mails_with_sender_and_time_left_and_drops_an_expired_one()
	{
		ui_panel_mail _mail = to_mailbox("--account mail_list");
		List<ui_unit_mail> _rows = rows(_mail);
		// Six rows are listed and the count label reads 6/999. The client's stored list also holds
		// 6.
		Assert.Equal(6, _rows.Count);
		Assert.Equal("6/999", _mail.LabelCount.text);
		Assert.Equal("[00ffff]GM Rin[-]", _rows[0].lbl_name.text);
		Assert.Equal("A gift from the game: Coins x500", _rows[0].lbl_desc.text);
		ui_unit_mail _item = row(_mail, "Knight", "Sword");
		Assert.Equal("5 hours", _item.lbl_lefttime.text);
		// This row shows " - " as its time left instead of an hour count.
		Assert.Equal(" - ", row(_mail, "Event Team", "Aria").lbl_lefttime.text);
		// No row matches this sender and description at all.
		Assert.Null(row(_mail, "Knight", "Cash"));
		Assert.Equal(6, web.singleton._user_info._mail_info.get_mail_list().Count);
	}

	[Fact]
	public void claiming_one_shows_what_it_gave_and_the_mail_is_gone_from_the_next_list()
	{
		ui_panel_mail _mail = to_mailbox("--account mail_claim");
		row(_mail, "Knight", "Sword").on_recieve();
		Assert.Contains("ui_panel_mail_reward | Received | Sturdy Sword and Shield", run("frames 10\nshow\n"));
		// The claimed item, index 101, is appended at the end of the client's item list.
		Assert.Equal(101, web.singleton._user_info._st_item_list[web.singleton._user_info._st_item_list.Count - 1]._index);
		run("click ui_panel_mail_reward on_exit\nclick ui_panel_mail on_exit\nframes 10\n");
		// The comparison uses == with null, so a destroyed panel counts as gone, not only a null
		// field.
		Assert.True(null == mgr_gui.singleton._pl_mail);
		_mail = to_mailbox_again();
		Assert.Equal(5, rows(_mail).Count);
		Assert.Null(row(_mail, "Knight", "Sword"));
	}

	[Fact]
	public void claim_all_takes_every_claimable_mail()
	{
		ui_panel_mail _mail = to_mailbox("--account mail_all");
		ulong _coin = web.singleton._user_info._coin;
		string _shown = run("click ui_panel_mail OnRecieveAllMail\nframes 30\nshow\n");
		// Claim all shows one reward panel, not one per mail. It adds 500 coins, leaves a count of
		// 3 for consumable 301, raises the player to level 2, and clears the claim-all flag.
		Assert.Equal(1, count(_shown, "ui_panel_mail_reward"));
		Assert.Equal(_coin + 500, web.singleton._user_info._coin);
		Assert.Equal(3u, web.singleton._user_info.get_st_consume_item(301)._count);
		Assert.Equal(2, web.singleton._user_info._st_player._lv);
		Assert.False(_mail._b_rcvAll);
		run("click ui_panel_user_levelup on_click_ok\nclick ui_panel_mail on_exit\nframes 40\n");
		// After the level-up OK and the exit, three rows remain in the reopened list, in this
		// order.
		List<ui_unit_mail> _rows = rows(to_mailbox_again());
		Assert.Equal(3, _rows.Count);
		Assert.Contains("Aria", _rows[0].lbl_desc.text);
		Assert.Contains("Rookie Weapon Box", _rows[1].lbl_desc.text);
		Assert.Contains("Sword", _rows[2].lbl_desc.text);
	}

	[Fact]
	public void a_claim_with_a_full_inventory_is_refused_with_a_message()
	{
		ui_panel_mail _mail = to_mailbox("--account mail_full --item-slots 4");
		int _items = web.singleton._user_info._st_item_list.Count;
		row(_mail, "Knight", "Sword").on_recieve();
		Assert.Contains("ui_panel_msg | Your item inventory is full.", run("frames 10\nshow\n"));
		Assert.Equal(_items, web.singleton._user_info._st_item_list.Count);
		Assert.Equal(6, rows(_mail).Count);
	}

	[Fact]
	public void the_friend_request_popup_leads_to_one_event_panel()
	{
		to_nickname("--account mail_friend");
		// The friend-request popup opens from the nickname panel. Its public-event button must
		// replace it with exactly one event panel.
		Assert.Contains("ui_panel_request_friend", run("click ui_panel_nicname on_request_friend\nframes 5\nshow\n"));
		string _shown = run("click ui_panel_request_friend on_public_event\nframes 60\nshow\n");
		Assert.Equal(1, count(_shown, "ui_panel_event"));
		Assert.DoesNotContain("ui_panel_request_friend", _shown);
	}

	[Fact]
	public void a_level_rise_shows_both_levels_and_ok_returns_to_the_previous_panel()
	{
		ui_panel_mail _mail = to_mailbox("--account mail_level");
		row(_mail, "Coach Dan", string.Empty).on_recieve();
		// The popup shows old level 1 and new level 2 and sits on the panel stack until its OK.
		// After that the reward panel is current, and closing it returns to the same mailbox
		// instance.
		Assert.Contains("ui_panel_user_levelup | Level up! | Level | 1 | 2", run("frames 10\nshow\n"));
		Assert.True(mgr_gui.singleton.ui_panel_type_is_in_stack(mgr_gui.e_ui_panel_type.user_levelup));
		Assert.DoesNotContain("ui_panel_user_levelup", run("click ui_panel_user_levelup on_click_ok\nframes 40\nshow\n"));
		Assert.False(mgr_gui.singleton.ui_panel_type_is_in_stack(mgr_gui.e_ui_panel_type.user_levelup));
		Assert.IsType<ui_panel_mail_reward>(mgr_gui.singleton._pl_current);
		run("click ui_panel_mail_reward on_exit\nframes 5\n");
		Assert.Same(_mail, mgr_gui.singleton._pl_current);
	}

	[Fact]
	public void in_single_mode_a_sort_click_draws_nothing()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		// Single mode is set before the panel is made by path and started by hand, outside the
		// mail request. The sort click then leaves the button's normal sprite null.
		mgr_network.singleton._b_single = true;
		ui_panel_mail _mail = mgr_gui.singleton.create_ui_by_path("res_ui_base/panel/panel_mail", e_ui_anchor._e_center).GetComponent<ui_panel_mail>();
		_mail.start_panel();
		_mail.on_sort2();
		Assert.Null(_mail._btn_sort_2.normalSprite);
	}

	[Fact]
	public void the_back_key_closes_server_select_the_notice_and_the_mailbox()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url("--account back_key"));
		// Escape on server select leaves enter_game as the only panel shown. The login then
		// continues through server select and the nickname.
		run("frames 70\nclick ui_panel_msg on_ok\nframes 200\nkey escape\nframes 40\n");
		Assert.Equal("ui_panel_enter_game\n", host.show());
		run("click ui_panel_enter_game on_select_server\nframes 40\nclick ui_panel_select_server on_select_pre_server\nframes 40\n");
		run("click ui_panel_enter_game on_connect_sns\nframes 40\ntype ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\n");
		run("click mgr_gui request_notice\nframes 40\nkey escape\nframes 40\n");
		Assert.DoesNotContain("ui_panel_notice", host.show());
		run("click mgr_gui request_mail\nframes 10\nkey escape\nframes 40\n");
		Assert.DoesNotContain("ui_panel_mail", host.show());
		// Escape on the mailbox closes it without raising a quit popup in its place.
		Assert.DoesNotContain("ui_panel_msg", host.show());
	}
}
