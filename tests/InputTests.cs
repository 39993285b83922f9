using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class InputTests
{
	static string run(string p_commands)
	{
		StringWriter _out = new StringWriter();
		host.run(new StringReader(p_commands), _out);
		return _out.ToString().Replace("\r", "");
	}

	// The lobby of a new account on a stand-in of its own: its three heroes stand in the lobby's
	// first slots (screen x -4, -2, 0 on the row y 0).
	static obj_control to_lobby(string p_account)
	{
		// Clearing prefs forgets any saved login, so each account name goes through the nickname
		// panel. The terms flag is set again because DeleteAll cleared it.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url("--account " + p_account));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\n");
		run("click ui_panel_enter_game on_connect_sns\nframes 40\ntype ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\n");
		return mgr_obj.singleton.get_self_control();
	}

	[Fact]
	public void a_double_tap_on_a_lobby_hero_opens_the_close_up_and_back_returns()
	{
		obj_control _control = to_lobby("input_closeup");
		Assert.Equal(3, _control._lst_lobby_hero.Count);
		obj_container _hero = _control._lst_lobby_hero[1];
		Vector3 _lobby_view = mgr_loader.singleton._dh_cam.transform.position;

		// A single tap opens nothing. The second tap, 5 frames later, makes the double tap that
		// opens the close-up.
		run("touch -2 0\nframes 5\n");
		Assert.Null(mgr_gui.singleton._pl_lobbyhero_info);
		string _shown = run("touch -2 0\nframes 5\nshow\n");
		Assert.Contains("ui_panel_lobbyhero_info | " + _hero._char.get_name() + " | Lv " + _hero.get_avatar_level(), _shown);
		Assert.Equal(_hero, mgr_gui.singleton._pl_lobbyhero_info._obj_container);
		// The close-up moves the camera to view slot 1 and turns orbit on. Exit restores view slot
		// 5, the camera position saved above and the stand animation.
		Assert.Equal(1, mgr_loader.singleton._db_scene._view_slot);
		Assert.True(mgr_input.singleton._b_orbit);

		run("click ui_panel_lobbyhero_info on_exit\nframes 5\n");
		Assert.Null(mgr_gui.singleton._pl_lobbyhero_info);
		Assert.Equal(5, mgr_loader.singleton._db_scene._view_slot);
		Assert.Equal(_lobby_view, mgr_loader.singleton._dh_cam.transform.position);
		Assert.False(mgr_input.singleton._b_orbit);
		Assert.Equal(e_anim._e_stand, _hero._e_ani);
	}

	// From the lobby into the Fire trial (the training area's hardest difficulty), until its
	// enemies have made their entrance.
	static void to_fire_trial(string p_account)
	{
		to_lobby(p_account);
		run("click mgr_gui request_training_area\nframes 40\nclick ui_panel_training_area on_click_button_1\nframes 40\n");
		run("click ui_training_area_difficulty_button on_click\nframes 20\nclick ui_panel_dungeon_ready on_click_start\nframes 5\nclick mgr_gui request_battle_start\n");
		// Steps one frame at a time, at most 300, until there are three enemies and the third has
		// left its appearance state. The || short-circuits, so index 2 is read only once the list
		// holds three.
		for (int _i = 0; _i < 300 && (mgr_obj.singleton._lst_enemy.Count < 3 || StateID.ai_appearance == mgr_obj.singleton._lst_enemy[2]._state_ai); ++_i) host.frames(1);
	}

	static string tap_at(Vector3 p_pos)
	{
		// Invariant culture writes the decimal point as a dot under any locale. The world z goes
		// in as the command's second coordinate, and y is dropped.
		return "touch " + p_pos.x.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + p_pos.z.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\n";
	}

	[Fact]
	public void in_the_fire_trial_a_tapped_hero_is_selected_and_a_tapped_enemy_becomes_its_target()
	{
		to_fire_trial("input_target");
		obj_container _hero = mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member[0];
		obj_container _enemy = mgr_obj.singleton._lst_enemy[2];

		run(tap_at(_hero.transform.position) + "frames 2\n");
		// The first tap selects the hero. The second tap, on the enemy, becomes that hero's manual
		// target, and 5 frames later the AI is tracking it.
		Assert.Equal(_hero, mgr_input.singleton._con_seleted);
		run(tap_at(_enemy.transform.position) + "frames 2\n");
		Assert.Equal(_enemy, _hero.get_manual_target());
		Assert.True(_enemy._b_sel_enemy);
		host.frames(5);
		Assert.Equal(_enemy, _hero._target);
		Assert.Equal(StateID.ai_tracking, _hero._state_ai);
	}

	[Fact]
	public void in_the_fire_trial_select_all_then_a_ground_tap_moves_the_team_in_formation()
	{
		to_fire_trial("input_formation");
		List<obj_container> _team = mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member;

		// Select-all and then a ground tap at (0, -10): every member must be moving to within 2
		// units of that point, and the select-all list must be empty afterwards.
		run("click mgr_gui request_select_all\ntouch 0 -10\nframes 2\n");
		foreach (obj_container _con in _team)
		{
			Assert.True(_con._b_move);
			Assert.True(Vector3.Distance(_con._v_move_target, new Vector3(0f, 0f, -10f)) < 2f);
		}
		// The set's size equals the team's size only if no two members share a move target.
		Assert.Equal(_team.Count, new HashSet<Vector3>(_team.ConvertAll(delegate (obj_container p_con) { return p_con._v_move_target; })).Count);
		Assert.Empty(mgr_input.singleton._lst_sel_all);
	}

	[Fact]
	public void a_drag_in_the_lobby_turns_the_heroes_one_slot()
	{
		obj_control _control = to_lobby("input_swipe");
		obj_container _hero = _control._lst_lobby_hero[0];
		Assert.Equal(0, _hero._lobby_camera_slot_id);

		run("drag 0 0 -300 0 5\nframes 5\n");
		// After the drag, hero 0 has moved from camera slot 0 to slot 2, stands at that slot's
		// transform, and input is unlocked again.
		Assert.Equal(2, _hero._lobby_camera_slot_id);
		Assert.Equal(mgr_loader.singleton._db_scene._tf_hero_slot[2].position, _hero.transform.position);
		Assert.False(mgr_input.singleton._lock);
	}

	[Fact]
	public void a_drag_over_the_avatar_list_scrolls_its_hidden_column_into_view()
	{
		to_lobby("input_scroll");
		run("click mgr_gui request_avatar_info\nframes 40\n");
		UIDragScrollViewListHorizontal _list = ((ui_panel_avatar_info)host.find("ui_panel_avatar_info"))._bottom._list;
		// Column 2 has no slot before the drag, and the drag must fill it.
		Assert.Null(_list.get_column_container(2).get_slot());

		run("drag 100 0 -100 0 10\nframes 2\n");
		Assert.NotNull(_list.get_column_container(2).get_slot());
	}
}
