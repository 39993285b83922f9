/*
 * Exercises the web layer and the sign-in flow against seeded servers: an error reply kept from
 * its handler, repeat requests dropped while one is pending, nickname refusals, a timed stamina
 * recharge, the chat channel over its socket, and a logout on quit. to_start_button and to_lobby
 * walk the start screens with the account named in the options, registering Hero the first time.
 * Some tests call web.singleton's send methods directly and step frames until the reply is
 * applied.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using FenteRio;
using UnityEngine;
using Xunit;

public class WebTests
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

	// From the start to the enter-game panel's start button (terms agreed before), on a stand-in
	// of its own: the options name its seed.
	static void to_start_button(string p_options)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url(p_options));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\n");
	}

	// Signed in, in the lobby: the first time the account registers the nickname Hero.
	static void to_lobby()
	{
		to_start_button("--account lobby_test");
		run("click ui_panel_enter_game on_connect_sns\nframes 40\n");
		if (null != mgr_gui.singleton._pl_nickname)
		{
			run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\n");
		}
		run("frames 60\n");
	}

	// The chat socket runs in real time: seconds on a busy machine.
	static bool wait_until(Func<bool> p_done)
	{
		// Up to 1500 tries, each a frame and a 10 ms sleep, so the wait lasts at least 15 seconds
		// before giving up; the last p_done call reports the result.
		for (int _i = 0; _i < 1500 && !p_done(); ++_i)
		{
			host.frames(1);
			Thread.Sleep(10);
		}
		return p_done();
	}

	[Fact]
	public void a_reply_carrying_an_error_goes_to_on_packet_error_and_not_to_its_handler()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		// Loads the service info directly so web has its server address before any request.
		service_info.singleton.load(null);
		host.frames(5);
		// An account id with no session, which the server answers with session_expired.
		web.singleton._account_id = "no_session";
		object[] _answer = null;
		web.singleton.send_select_user_info_by_account_id_req(p => _answer = p);
		host.frames(3);
		// The callback gets an object array: first the success flag, then the st_error.
		Assert.False((bool)_answer[0]);
		Assert.Equal("session_expired", ((st_error)_answer[1])._code);
		// No player data is applied from the failed reply, and the reconnect message is up.
		Assert.Null(web.singleton._user_info._st_player);
		Assert.True(mgr_gui.singleton.is_exist_type_msg(e_ui_msg_type._e_reconnect_ing));
	}

	[Fact]
	public void a_second_request_of_a_pid_still_in_flight_or_not_yet_applied_is_dropped()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		service_info.singleton.load(null);
		host.frames(5);
		web.singleton._account_id = "no_session";
		int _first = 0, _second = 0, _third = 0;
		web.singleton.send_select_user_info_by_account_id_req(p => ++_first);
		// Repeated every frame until the reply is applied: also between its arrival and its handling.
		for (int _i = 0; _i < 300 && 0 == _first; ++_i)
		{
			web.singleton.send_select_user_info_by_account_id_req(p => ++_second);
			host.frames(1);
			Thread.Sleep(10);
		}
		// The first callback ran once, and every repeat was dropped.
		Assert.Equal(1, _first);
		Assert.Equal(0, _second);
		// Once the first reply is applied, a new request of the same kind goes through.
		web.singleton.send_select_user_info_by_account_id_req(p => ++_third);
		host.frames(3);
		Assert.Equal(1, _third);
	}

	[Fact]
	public void a_new_account_picks_a_nickname_the_client_and_server_refuse_bad_ones_then_the_lobby_loads()
	{
		to_start_button("--account nickname_test");
		Assert.Contains("ui_panel_nicname | Nickname", run("click ui_panel_enter_game on_connect_sns\nframes 40\nshow\n"));
		// Three bad names in turn, one with a space, a forbidden word and a taken name, each
		// message dismissed before the next try.
		Assert.Contains("ui_panel_msg | A nickname cannot hold spaces.", run("type ui_panel_nicname m_inp_nicname my hero\nclick ui_panel_nicname send_nicname\nframes 5\nshow\n"));
		run("click ui_panel_msg on_ok\nframes 40\n");
		Assert.Contains("ui_panel_msg | This nickname is not allowed.", run("type ui_panel_nicname m_inp_nicname superadmin\nclick ui_panel_nicname send_nicname\nframes 5\nshow\n"));
		run("click ui_panel_msg on_ok\nframes 40\n");
		Assert.Contains("ui_panel_msg | This nickname is taken.", run("type ui_panel_nicname m_inp_nicname Knight\nclick ui_panel_nicname send_nicname\nframes 5\nshow\n"));
		run("click ui_panel_msg on_ok\nframes 40\n");
		// No processing message is left over after the refusals.
		Assert.False(mgr_gui.singleton.is_exist_type_msg(e_ui_msg_type._e_processing));
		string _lobby = run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\nshow\n");
		Assert.Contains("ui_panel_main | Hero | Lv 1 | 1000 | 50 | 5/10", _lobby);
		Assert.DoesNotContain("ui_panel_nicname", _lobby);
		Assert.DoesNotContain("ui_panel_enter_game", _lobby);
		Assert.Equal(e_login_result.e_succeed, web.singleton.get_login_result());
	}

	[Fact]
	public void a_coin_recharges_on_its_schedule()
	{
		to_lobby();
		// The frames' clock runs ahead of the server's: the charge is timed from a fresh reply.
		web.singleton.send_user_update_req();
		host.frames(3);
		game_coin _stamina = web.singleton._user_info._game_coin_mng.get_game_coin("STAMINA");
		Assert.Equal(5u, _stamina._count);
		// Frames until the next charge at 30 frames a second, measured from the fresh server time.
		int _due = (int)((_stamina._next_charge_time - util.server_now()).TotalSeconds * 30);
		// 15 frames, half a second, before the charge the count is still 5; 30 frames later it is
		// 6 and the lobby shows 6/10.
		host.frames(_due - 15);
		Assert.Equal(5u, _stamina._count);
		host.frames(30);
		Assert.Equal(6u, _stamina._count);
		Assert.Contains("| 6/10", host.show());
	}

	[Fact]
	public void the_chat_joins_the_channel_shows_the_lines_sent_from_its_input_and_leaves_on_close()
	{
		to_lobby();
		run("click mgr_gui request_chatting\nframes 5\n");
		// Opening the chat joins #lobby over the socket, which needs real time.
		Assert.True(wait_until(() => "#lobby" == web.singleton._chat_channel));
		run("type ui_panel_chatting m_inp_chat hello there\nclick ui_panel_chatting on_send\n");
		Assert.True(wait_until(() => 1 == web.singleton._lst_chat.Count));
		run("type ui_panel_chatting m_inp_chat again\nclick ui_panel_chatting on_send\n");
		Assert.True(wait_until(() => 2 == web.singleton._lst_chat.Count));
		// An empty line is sent as it is (nothing checks it) and comes back under the sender's name.
		run("type ui_panel_chatting m_inp_chat\nclick ui_panel_chatting on_send\n");
		Assert.True(wait_until(() => 3 == web.singleton._lst_chat.Count));
		Assert.Contains("ui_panel_chatting | Hero: hello there | Hero: again | Hero: \n", run("frames 1\nshow\n"));
		run("click ui_panel_chatting on_exit\nframes 40\n");
		// on_exit leaves the channel, which resets it to empty.
		Assert.True(wait_until(() => string.Empty == web.singleton._chat_channel));
		Assert.DoesNotContain("ui_panel_chatting", run("show\n"));
	}

	[Fact]
	public void quitting_sends_logout()
	{
		to_lobby();
		string _token = web.singleton.get_token();
		Assert.NotEqual(string.Empty, _token);
		// Escape opens the quit prompt, and on_ok quits.
		run("key escape\nclick ui_panel_msg on_ok\n");
		Assert.True(Application.quit_requested);
		// The old token is posted up to 50 times, 100 ms apart, until the server answers
		// session_expired, showing the logout reached it.
		string _url = service_info.singleton._server_addr + "/on_select_user_update_info";
		string _body = "{\"acc_id\":\"" + web.singleton._account_id + "\",\"token\":\"" + _token + "\"}";
		string _answer = string.Empty;
		for (int _i = 0; _i < 50 && !_answer.Contains("session_expired"); ++_i)
		{
			Thread.Sleep(100);
			_answer = new WebClient().UploadString(_url, _body);
		}
		Assert.Contains("session_expired", _answer);
	}
}
