using UnityEngine;
using Xunit;

public class BattleTests
{
	// The scene with its tables (the start stops at the terms: the tables are not loaded twice).
	static void load_tables()
	{
		PlayerPrefs.DeleteAll();
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		mgr_loader.singleton.load_table_base();
	}

	[Fact]
	public void a_tutorial_pointer_shows_on_its_target_and_its_condition_waits_for_the_click()
	{
		load_tables();
		ui_panel_tut_click _tut = mgr_gui.singleton.request_tut_click();
		host.frames(30);
		// The pointer request locks input once its panel has had 30 frames; the last assert checks
		// the lock is released after the pointer leaves.
		Assert.True(mgr_input.singleton._lock);
		GameObject _owner_go = new GameObject("panel_with_target");
		target_panel _owner = _owner_go.AddComponent<target_panel>();
		qt_condi _condi = new qt_condi();
		// Code 2 is the only index target_panel answers, so the pointer can find the button and
		// sit on its position.
		_condi._code = 2;
		_tut.set_info(_owner, _condi);
		host.frames(2);
		Assert.True(_tut._ui_index.activeSelf);
		Assert.Equal(_owner._target.position, _tut._ui_index.transform.position);
		Assert.False(_condi._complete);
		// The owner's callback stands for the click on the target and is what completes the
		// condition.
		_owner.on_callback();
		Assert.True(_condi._complete);
		mgr_gui.singleton.disappear_tut_click();
		host.frames(30);
		Assert.False(mgr_input.singleton._lock);
	}

	[Fact]
	public void a_tutorial_notice_shows_its_text_for_its_time()
	{
		load_tables();
		// The notice is given 2 seconds; the test expects 80 frames in all to outlast that time
		// and close the panel.
		mgr_gui.singleton.request_tut_notice(8001, 2f);
		host.frames(10);
		Assert.Contains("ui_panel_tut_notice | " + table_string.singleton.get_string_by_key(1), host.show());
		host.frames(70);
		Assert.DoesNotContain("ui_panel_tut_notice", host.show());
	}

	static string run(string p_commands)
	{
		System.IO.StringWriter _out = new System.IO.StringWriter();
		host.run(new System.IO.StringReader(p_commands), _out);
		// Dropping carriage returns lets multi-line asserts written with "\n" match the output.
		return _out.ToString().Replace("\r", "");
	}

	[Fact]
	public void a_dungeon_started_from_dungeon_ready_loads_its_scene_and_keeps_the_managers()
	{
		PlayerPrefs.DeleteAll();
		// Unlike load_tables, TERMS_OF_USE is set here so the scripted start can go on past the
		// terms.
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		GameObject _managers = host.load_scene(server_stand_in.service_url("--account battle_test"));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\nclick ui_panel_enter_game on_connect_sns\nframes 40\n");
		run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\n");
		run("click mgr_gui request_training_area\nframes 40\nclick ui_panel_training_area on_click_button_1\nframes 40\n");
		run("click ui_training_area_difficulty_button on_click\nframes 20\nclick ui_panel_dungeon_ready on_click_start\nframes 5\n");
		// The manager is taken before the battle starts so Assert.Same can show the same instance
		// is kept through the scene load.
		mgr_gui _gui = mgr_gui.singleton;
		Assert.False(util_battle.is_in_battle());
		string _shown = run("click mgr_gui request_battle_start\nframes 30\nshow\n");
		// The HUD line carries the machine's user name, followed by its bars in this exact order.
		Assert.Contains("ui_panel_hud | " + System.Environment.UserName + "\nui_panel_hud_bg\nui_panel_hud_bg\nui_panel_hud_bottom_left", _shown);
		Assert.DoesNotContain("ui_panel_dungeon_ready", _shown);
		Assert.DoesNotContain("ui_panel_main", _shown);
		Assert.True(null != _managers && _managers.activeSelf);
		Assert.Same(_gui, mgr_gui.singleton);
		Assert.Same(_managers, FenteRio.web.singleton.gameObject);
		Assert.NotNull(mgr_loader.singleton._dh_cam);
		Assert.NotNull(mgr_loader.singleton._db_scene);
		Assert.True(util_battle.is_in_battle());
		// Every avatar in the inventory must enter the battle at full HP.
		foreach (obj_container _con in mgr_obj.singleton.get_self_control().get_avatar_container_list_from_inven())
			Assert.Equal((int)_con.get_hp_max(), _con.get_hp());
		// The HUD closes with its top and bottom bars.
		Assert.DoesNotContain("ui_panel_hud", run("click mgr_gui disappear_hud\nframes 40\nshow\n"));
	}

	// A panel whose UI target 2 is a button at (40, 10, 0).
	class target_panel : ui_panel_base
	{
		public Transform _target;

		public override Transform get_ui_tf_by_index(int p_idx)
		{
			// Any index other than 2 gets null; the button is made on the first ask and reused
			// after that.
			if (2 != p_idx) return null;
			if (null == _target)
			{
				_target = new GameObject("button").transform;
				_target.position = new Vector3(40f, 10f, 0f);
			}
			return _target;
		}
	}
}
