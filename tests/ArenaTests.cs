/*
 * Walks the client from the notice through server select, login and the lobby into the arena by
 * feeding text commands to host.run. It then checks the text that host.show dumps of the open
 * panels and singletons such as web, mgr_obj and mgr_input. Every test starts in enter_arena,
 * which clears PlayerPrefs and loads the scene against server_stand_in.service_url for that test's
 * options, so each test's account and arena flags differ. Frame counts between clicks let each
 * panel appear before the next command targets it.
 */
using System.IO;
using FenteRio;
using UnityEngine;
using Xunit;

// The stand-in's arena (arena_state.cs): rank 42, 7 wins and 3 losses, 3 entries left, the reward
// claimable, the defence team of the account's three avatars, opponents from a pool of six, four
// arena and two team arena matches. Each test has its own stand-in (its arena's state).
public class ArenaTests
{
	static string run(string p_commands)
	{
		StringWriter _out = new StringWriter();
		host.run(new StringReader(p_commands), _out);
		// Carriage returns are stripped so the output matches the newline-only strings the tests
		// look for.
		return _out.ToString().Replace("\r", "");
	}

	// Signed in as Hero, in the lobby, then the arena.
	static ui_panel_arena to_arena(string p_options)
	{
		enter_arena(p_options);
		return (ui_panel_arena)host.find("ui_panel_arena");
	}

	static void enter_arena(string p_options)
	{
		// Clearing first keeps prefs from an earlier test out; TERMS_OF_USE is set after the clear
		// so it survives it.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url(p_options));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\nclick ui_panel_enter_game on_connect_sns\nframes 40\n");
		// The nickname panel is only filled in when mgr_gui holds a nickname value after login;
		// otherwise that step is skipped.
		if (null != mgr_gui.singleton._pl_nickname)
		{
			run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\n");
		}
		run("frames 60\nclick mgr_gui request_arena\nframes 40\n");
	}

	static string rank_of(ui_panel_arena p_panel)
	{
		string _digits = string.Empty;
		// Each digit sprite is named number_ plus its digit, so sprites number_4 and number_2 give
		// "42".
		foreach (UISprite _digit in p_panel._transforminfo__rank.GetComponentInChildren<ui_image_number>().get_digit_list())
		{
			_digits += _digit.spriteName.Substring("number_".Length);
		}
		return _digits;
	}

	[Fact]
	public void the_arena_shows_rank_record_team_power_and_three_opponents_from_the_server()
	{
		ui_panel_arena _panel = to_arena("--account arena_info");
		Assert.Equal("42", rank_of(_panel));
		int _power = 0;
		foreach (obj_container _con in mgr_obj.singleton.get_self_control().get_avatar_container_list_from_inven())
		{
			// Power per avatar is attack over attack speed, truncated before summing: attack 90 at
			// speed 1.5 adds 60. The panel must show this exact total.
			_power += (int)(_con._stat.get_atk() / _con._stat.get_atk_speed());
		}
		// Without avatars the sum would be 0 and the check below would prove nothing.
		Assert.True(0 < _power);
		Assert.Contains("| Record | 7 W 3 L | Arena team | Team power | " + _power + " | Honour | 0 |", host.show());
		Assert.Contains("| Entries left | 3/5 |", host.show());
		Assert.Contains("| Valkyrie | Lv.12 | 38 | Ronin | Lv.10 | 40 | Seraph | Lv.11 | 45", host.show());
		Assert.Equal(3, mgr_obj.singleton.get_self_control().get_pvp_defense_team().get_number_of_team_members());
	}

	[Fact]
	public void a_player_not_joined_yet_is_sent_to_team_setup()
	{
		enter_arena("--account arena_new --arena-new");
		Assert.Equal(ui_panel_team_new.e_panel_team_type.set_pvp_defense_team, mgr_gui.singleton._team_setting_type);
		Assert.DoesNotContain("ui_panel_arena |", host.show());
	}

	[Fact]
	public void searching_refreshes_the_opponents_and_starts_the_cooldown_a_second_search_inside_it_is_refused()
	{
		ui_panel_arena _panel = to_arena("--account arena_search");
		run("click ui_panel_arena on_click_search_pvp_opponent\nframes 20\n");
		// The countdown may already have ticked, so anything from 05:00 down to 04:50 passes.
		Assert.Matches(@"\| (05:00|04:5\d) \|.*\| Drake \| Lv.9 \| 47 \| Nomad \| Lv.13 \| 36 \| Warden \| Lv.8 \| 50", host.show());
		Assert.False(_panel._transforminfo__button_refresh.GetComponentInChildren<ui_button>(true).gameObject.activeSelf);
		bool _valid = true;
		// The request is sent directly, past the hidden button; _valid starts true, so the later
		// check proves the callback reported false.
		web.singleton.request_pvp2_search(delegate (object[] p_parameters) { _valid = (bool)p_parameters[0]; });
		Assert.Contains("ui_panel_msg | You can search again in", run("frames 20\nshow\n"));
		Assert.False(_valid);
		Assert.Contains("| Drake | Lv.9 |", host.show());
	}

	[Fact]
	public void the_reward_is_claimed_when_allowed_and_refused_when_not()
	{
		to_arena("--account arena_reward");
		run("click ui_panel_arena on_click_reward\nframes 20\n");
		string _shown = host.show();
		Assert.Contains("| Honour | 59 |", _shown);
		Assert.Contains("ui_panel_msg | Reward Honour 59 / CASH 10 / COIN 500", _shown);
		Assert.Equal(1500ul, web.singleton._user_info._coin);
		// The second claim must be refused and leave the coin total as it was.
		run("click ui_panel_msg on_ok\nframes 40\nclick ui_panel_arena on_click_reward\nframes 20\n");
		Assert.Contains("ui_panel_msg | The reward cannot be claimed yet.", host.show());
		Assert.Equal(1500ul, web.singleton._user_info._coin);
	}

	[Fact]
	public void history_lists_the_last_entries_for_pvp_and_for_team_pvp()
	{
		to_arena("--account arena_history");
		run("click ui_panel_arena on_click_history\nframes 20\n");
		Assert.Contains("ui_panel_arena_history | Past matches | Seraph | W | Nomad | W | Ronin | L | Drake | W", host.show());
		// The tpvp argument asks for the team list, which holds two matches.
		run("click ui_panel_arena_history on_click_back\nframes 10\nclick mgr_gui request_arena_history tpvp\nframes 20\n");
		Assert.Contains("ui_panel_arena_history | Past matches | Valkyrie | W | Warden | L", host.show());
	}

	// Closing the history over the arena keeps the arena's input lock; closing the arena frees it.
	[Fact]
	public void closing_history_keeps_input_locked_while_the_arena_is_open()
	{
		to_arena("--account arena_lock");
		run("click ui_panel_arena on_click_history\nframes 20\nclick ui_panel_arena_history on_click_back\nframes 10\n");
		// The lock stays because the arena under the history is still open.
		Assert.True(mgr_input.singleton._lock);
		Assert.Contains("ui_panel_arena |", host.show());
		run("click ui_panel_arena on_click_back\nframes 10\n");
		Assert.False(mgr_input.singleton._lock);
	}
}
