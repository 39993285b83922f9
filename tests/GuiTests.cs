using System.IO;
using UnityEngine;
using Xunit;

public class receiver_for_test : MonoBehaviour
{
	/// <summary>
	/// Goes up by one on each on_yes call, so the popup test expects exactly 1 after a single OK
	/// click.
	/// </summary>
	public int _ok_count;

	public void on_yes()
	{
		++_ok_count;
	}
}

public class GuiTests
{
	/// <summary>
	/// Feeds a newline-separated command script to host.run and returns what it printed, with
	/// carriage returns removed so assertions can compare against text that uses only \n.
	/// </summary>
	static string run(string p_commands)
	{
		StringWriter _out = new StringWriter();
		host.run(new StringReader(p_commands), _out);
		return _out.ToString().Replace("\r", "");
	}

	[Fact]
	public void the_logo_hands_over_to_the_enter_game_panel()
	{
		host.load_scene(server_stand_in.service_url());
		Assert.Equal("ui_panel_logo_title\n", run("frames 1\nshow\n"));
		// After 70 more frames the logo has given way. StartsWith lets other panels be listed
		// after enter_game.
		Assert.StartsWith("ui_panel_enter_game\n", run("frames 70\nshow\n"));
		Assert.NotNull(mgr_gui.singleton._pl_enter_game);
	}

	[Fact]
	public void a_popup_shows_its_text_and_its_ok_reaches_the_receiver()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		receiver_for_test _receiver = new GameObject("receiver").AddComponent<receiver_for_test>();
		// The receiver's GameObject and the method name "on_yes" go to the popup, which calls that
		// method back on OK.
		mgr_gui.singleton.show_msg(e_ui_msg_type._e_normal, "hello", e_ui_msg._e_ok, _receiver.gameObject, "on_yes", null);
		Assert.Contains("ui_panel_msg | hello", run("frames 1\nshow\n"));
		run("click ui_panel_msg on_ok\nframes 40\n");
		Assert.Equal(1, _receiver._ok_count);
		Assert.DoesNotContain("ui_panel_msg", host.show());
	}

	[Fact]
	public void the_back_key_asks_to_quit_and_ok_quits()
	{
		host.load_scene(server_stand_in.service_url());
		Assert.Contains("ui_panel_msg | Do you want to quit the game?", run("frames 1\nkey escape\nframes 1\nshow\n"));
		Assert.False(Application.quit_requested);
		run("click ui_panel_msg on_ok\n");
		Assert.True(Application.quit_requested);
	}

	[Fact]
	public void a_popup_type_is_taken_until_the_first_is_removed_and_indexed_popups_reuse_ids()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		ui_panel_msg _first = mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, "one", e_ui_msg._e_ok, null, null, null);
		Assert.NotNull(_first);
		// A second popup of the same type is refused with null while the first is still up. Once
		// the first is hidden and 40 frames have passed, the type can be taken again.
		Assert.Null(mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, "two", e_ui_msg._e_ok, null, null, null));
		_first.on_ok();
		host.frames(40);
		Assert.NotNull(mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, "three", e_ui_msg._e_ok, null, null, null));

		// An indexed popup returns an id: 1 for the first here and -1 for an unknown string key.
		// After 40 frames the next popup gets id 1 again.
		int _id = mgr_gui.singleton.show_msg_by_string_index("msg_quit", e_ui_msg._e_ok, null, null, null);
		Assert.Equal(1, _id);
		Assert.Equal(-1, mgr_gui.singleton.show_msg_by_string_index("no_such_key", e_ui_msg._e_ok, null, null, null));
		host.frames(40);
		Assert.Equal(1, mgr_gui.singleton.show_msg("again", e_ui_msg._e_ok, null, null, null));
	}

	[Fact]
	public void a_locked_cancel_keeps_the_popup_and_an_auto_popup_goes_after_its_time()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		ui_panel_msg _msg = mgr_gui.singleton.show_msg(e_ui_msg_type._e_notice, "update", e_ui_msg._e_yes_no, null, null, null);
		// Locking hide on the cancel event keeps the popup after on_cancel, so its type still
		// exists 40 frames later.
		_msg.set_lock_evt_hide(e_msg_event._e_cancel);
		_msg.on_cancel();
		host.frames(40);
		Assert.True(mgr_gui.singleton.is_exist_type_msg(e_ui_msg_type._e_notice));

		bool _expired = false;
		// The asserts place this popup's 1-second lifetime after 20 frames and by 40 frames. Its
		// type is gone 40 frames after the callback has run.
		mgr_gui.singleton.show_msg(e_ui_msg_type._e_quite_process, "bye", e_ui_msg._e_none, null, null, null, 1f, () => _expired = true);
		host.frames(20);
		Assert.False(_expired);
		host.frames(20);
		Assert.True(_expired);
		host.frames(40);
		Assert.False(mgr_gui.singleton.is_exist_type_msg(e_ui_msg_type._e_quite_process));
	}

	[Fact]
	public void the_reset_screen_restarts_and_reaches_server_select_again()
	{
		host.use_files(null);
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url());
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\n");
		// The reset must show the logo again and print no "error" line. The frames that follow
		// must end on server select with exactly one NORM notice.
		string _out = run("click mgr_gui request_reset\nframes 100\nshow\nframes 300\nshow\n");
		Assert.Contains("ui_panel_logo_title\n", _out);
		Assert.DoesNotContain("error", _out);
		Assert.Contains("ui_panel_select_server", host.show());
		Assert.Single(FenteRio.service_info.singleton.get_notice_list("NORM"));
	}
}
