/*
 * Drives the game's start-up screens end to end through host, which runs a text script of commands
 * (frames, click, type, key, show) against the loaded scene and prints what the screen shows. Each
 * test loads a scene pointed at a server_stand_in URL whose options seed the server's answers,
 * steps frames so the replies arrive, then checks the shown panel text, PlayerPrefs or singletons.
 * host.use_files chooses the prefs file before a scene loads, which is how the second-start test
 * checks what a later launch skips.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ServiceTests
{
	/// <summary>
	/// Feeds the script to host.run and returns all it printed, with carriage returns stripped so
	/// the assertions can match "\n" line ends on any platform.
	/// </summary>
	static string run(string p_commands)
	{
		StringWriter _out = new StringWriter();
		host.run(new StringReader(p_commands), _out);
		return _out.ToString().Replace("\r", "");
	}

	// A start with its files (none: nothing kept) to the terms, past the patch's download.
	static void to_terms(string p_options, string p_prefs = null)
	{
		// Called before load_scene, as in every test here that sets it, so the scene starts with
		// this prefs choice.
		host.use_files(p_prefs);
		host.load_scene(server_stand_in.service_url(p_options));
		// 70 frames bring up the Download message; on_ok starts the download and 60 frames let it
		// finish, leaving the terms panel open.
		run("frames 70\nclick ui_panel_msg on_ok\nframes 60\n");
	}

	[Fact]
	public void a_service_closed_for_maintenance_shows_its_notice_then_quits()
	{
		// --closed seeds the service-info reply as closed for maintenance.
		host.load_scene(server_stand_in.service_url("--closed"));
		Assert.Contains("ui_panel_msg | Maintenance", run("frames 80\nshow\n"));
		// The quit waits for the player to acknowledge the notice; it does not happen when the
		// notice opens.
		Assert.False(Application.quit_requested);
		run("click ui_panel_msg on_ok\n");
		Assert.True(Application.quit_requested);
	}

	[Fact]
	public void a_version_below_the_minimum_must_update_from_the_store()
	{
		// Seeds a minimum version of 1.2.0, which the test expects the running client to fall
		// below.
		host.load_scene(server_stand_in.service_url("--min-version 1.2.0"));
		string _shown = run("frames 80\nshow\n");
		Assert.Contains("A new version is out.", _shown);
		// No Later button: a forced update cannot be put off, unlike the optional update further
		// down.
		Assert.DoesNotContain("Later", _shown);
		// Cleared so the check below sees only the URL opened by this click.
		Application.s_last_url = null;
		run("click ui_panel_msg on_ok\nframes 40\n");
		Assert.EndsWith("/store", Application.s_last_url);
		// After a forced update the patch check does not start.
		Assert.DoesNotContain("ui_panel_check_patch", host.show());
	}

	[Fact]
	public void a_normal_start_patches_asks_for_terms_once_loads_the_tables_and_selects_a_server()
	{
		// null keeps no prefs file; within this run the stored agreement still carries over to the
		// second load_scene below.
		host.use_files(null);
		string _url = server_stand_in.service_url();
		host.load_scene(_url);
		Assert.Contains("ui_panel_msg | Download", run("frames 70\nshow\n"));
		run("click ui_panel_msg on_ok\nframes 60\n");
		// The download registers the game_data bundle before the terms appear.
		Assert.True(mgr_resource.singleton._dic_bundle.ContainsKey("game_data"));
		Assert.Contains("ui_panel_termsofuse | Terms of service  1.", host.show());
		run("click ui_panel_termsofuse on_submit_all\nframes 90\n");
		// The four trial dungeon rows are loaded only after the terms are agreed.
		Assert.Equal(4, table_trial_dungeon.singleton._dic_info.Count);
		// Server 2 is the preselected server, wrapped in red colour markup.
		Assert.Contains("ui_panel_select_server | [FF0000]2. Server 2[-]", host.show());
		run("click ui_panel_select_server on_select_pre_server\nframes 40\n");
		Assert.Equal("ui_panel_enter_game | 2. Server 2 (FULL)\n", host.show());
		Assert.True(mgr_gui.singleton._pl_enter_game.m_btn_start.activeSelf);

		// Second start in the same run: TERMS_OF_USE is already stored, so 200 frames run through
		// to server select without the terms.
		host.load_scene(_url);
		string _again = run("frames 200\nshow\n");
		Assert.DoesNotContain("ui_panel_termsofuse", _again);
		Assert.Contains("ui_panel_select_server", _again);
	}

	[Fact]
	public void a_notice_in_its_window_shows_its_page_and_closes()
	{
		host.load_scene(server_stand_in.service_url());
		// One frame starts the scene so service_info can be loaded directly; five more let its
		// reply arrive before the notice is requested.
		host.frames(1);
		FenteRio.service_info.singleton.load(null);
		host.frames(5);
		mgr_gui.singleton.request_notice();
		host.frames(2);
		// The notice opens in a UniWebView whose url ends at notice page 1.
		UniWebView _view = (UniWebView)host.find("UniWebView");
		Assert.EndsWith("/notice/1", _view.url);
		run("click UniWebView press_close\nframes 40\n");
		Assert.DoesNotContain("ui_panel_notice", host.show());
	}

	[Fact]
	public void one_tick_per_box_agrees_to_the_terms()
	{
		to_terms("");
		// One ticked box alone leaves the panel open.
		run("click ui_panel_termsofuse on_terms_1\nframes 1\n");
		Assert.Contains("ui_panel_termsofuse", host.show());
		run("click ui_panel_termsofuse on_terms_2\nframes 90\n");
		Assert.DoesNotContain("ui_panel_termsofuse", host.show());
		// Agreement is stored as 1 under TERMS_OF_USE, the key the other test files set to skip
		// the terms.
		Assert.Equal(1, PlayerPrefs.GetInt("TERMS_OF_USE"));
	}

	[Fact]
	public void a_server_picked_from_the_full_list_shows_on_the_enter_game_panel()
	{
		to_terms("");
		run("click ui_panel_termsofuse on_submit_all\nframes 90\n");
		// The recommended list shows two servers; the full list adds Server 3.
		Assert.Contains("| 1. Server 1 (GOOD) | 2. Server 2 (FULL)", host.show());
		run("click ui_reco_server_lst on_show_all\nclick ui_server_lst on_select 1\nframes 40\n");
		Assert.Contains("1. Server 1 (GOOD) 2. Server 2 (FULL) 3. Server 3 (NEW) | 1/1", host.show());
		// on_select 2 picks the third entry, Server 3, which then shows on the enter-game panel.
		run("click ui_server_lst on_select 2\nframes 40\n");
		Assert.Equal("ui_panel_enter_game | 3. Server 3 (NEW)\n", host.show());
	}

	[Fact]
	public void an_optional_update_can_wait_and_the_patch_follows()
	{
		host.use_files(null);
		// --current-version 1.1.0 offers a newer version without forcing it.
		host.load_scene(server_stand_in.service_url("--current-version 1.1.0"));
		Assert.Contains("ui_panel_msg | Update | A new version is out. | Later | Update", run("frames 80\nshow\n"));
		// on_ok here is Later: the patch check then runs and asks for the download.
		string _later = run("click ui_panel_msg on_ok\nframes 150\nshow\n");
		Assert.Contains("ui_panel_check_patch | Checking the game data...", _later);
		Assert.Contains("ui_panel_msg | Download | New data to download", _later);
	}

	[Fact]
	public void a_second_start_asks_for_no_download()
	{
		// A unique temp file, so nothing from an earlier run is read back as kept data.
		string _prefs = Path.Combine(Path.GetTempPath(), "prefs_" + System.Guid.NewGuid().ToString("N") + ".txt");
		to_terms("", _prefs);
		// The same prefs file again, so the second start reads what the first one stored.
		host.use_files(_prefs);
		host.load_scene(server_stand_in.service_url());
		string _again = run("frames 70\nshow\nframes 90\nshow\n");
		// The data fetched in the first start is kept, so no download is asked.
		Assert.DoesNotContain("ui_panel_msg | Download", _again);
		// to_terms stopped at the terms without agreeing, so they are asked again.
		Assert.Contains("ui_panel_termsofuse", _again);
		// Returns to no prefs file for later tests and removes the cache file kept beside the
		// prefs file.
		host.use_files(null);
		File.Delete(Path.ChangeExtension(_prefs, ".cache.txt"));
	}
}
