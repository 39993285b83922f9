using System.IO;
using UnityEngine;
using Xunit;

public class ServiceTests
{
	static string run(string p_commands)
	{
		StringWriter _out = new StringWriter();
		host.run(new StringReader(p_commands), _out);
		return _out.ToString().Replace("\r", "");
	}

	[Fact]
	public void a_service_closed_for_maintenance_shows_its_notice_then_quits()
	{
		host.load_scene(server_stand_in.service_url("--closed"));
		Assert.Contains("ui_panel_msg | Maintenance", run("frames 80\nshow\n"));
		Assert.False(Application.quit_requested);
		run("click ui_panel_msg on_ok\n");
		Assert.True(Application.quit_requested);
	}

	[Fact]
	public void a_version_below_the_minimum_must_update_from_the_store()
	{
		host.load_scene(server_stand_in.service_url("--min-version 1.2.0"));
		string _shown = run("frames 80\nshow\n");
		Assert.Contains("A new version is out.", _shown);
		Assert.DoesNotContain("Later", _shown);
		Application.s_last_url = null;
		run("click ui_panel_msg on_ok\nframes 40\n");
		Assert.EndsWith("/store", Application.s_last_url);
		Assert.DoesNotContain("ui_panel_check_patch", host.show());
	}

	[Fact]
	public void a_normal_start_patches_asks_for_terms_once_loads_the_tables_and_selects_a_server()
	{
		PlayerPrefs.DeleteAll();
		string _url = server_stand_in.service_url();
		host.load_scene(_url);
		Assert.Contains("ui_panel_msg | Download", run("frames 70\nshow\n"));
		run("click ui_panel_msg on_ok\nframes 60\n");
		Assert.True(mgr_resource.singleton._dic_bundle.ContainsKey("game_data"));
		Assert.Contains("ui_panel_termsofuse | Terms of service  1.", host.show());
		run("click ui_panel_termsofuse on_submit_all\nframes 90\n");
		Assert.Equal(4, table_trial_dungeon.singleton._dic_info.Count);
		Assert.Contains("ui_panel_select_server | [FF0000]2. Server 2[-]", host.show());
		run("click ui_panel_select_server on_select_pre_server\nframes 40\n");
		Assert.Equal("ui_panel_enter_game | 2. Server 2 (FULL)\n", host.show());
		Assert.True(mgr_gui.singleton._pl_enter_game.m_btn_start.activeSelf);

		host.load_scene(_url);
		string _again = run("frames 200\nshow\n");
		Assert.DoesNotContain("ui_panel_termsofuse", _again);
		Assert.Contains("ui_panel_select_server", _again);
	}

	[Fact]
	public void a_notice_in_its_window_shows_its_page_and_closes()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		FenteRio.service_info.singleton.load(null);
		host.frames(5);
		mgr_gui.singleton.request_notice();
		host.frames(2);
		UniWebView _view = (UniWebView)host.find("UniWebView");
		Assert.EndsWith("/notice/1", _view.url);
		run("click UniWebView press_close\nframes 40\n");
		Assert.DoesNotContain("ui_panel_notice", host.show());
	}
}
