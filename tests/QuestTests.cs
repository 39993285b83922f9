using UnityEngine;
using Xunit;

// The stage of the Fire trial (quest 2020, its script in quest/quest_2020): step 0 places the team
// and waits a second, step 1 spawns three enemies, ends when they are killed, fails when the
// player's team dies.
public class QuestTests
{
	static string run(string p_commands)
	{
		System.IO.StringWriter _out = new System.IO.StringWriter();
		host.run(new System.IO.StringReader(p_commands), _out);
		return _out.ToString().Replace("\r", "");
	}

	// From the start to the Fire trial's dungeon ready, then the team screen's start.
	internal static obj_quest enter_battle(string p_account)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url("--account " + p_account));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\nclick ui_panel_enter_game on_connect_sns\nframes 40\n");
		run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\n");
		run("click mgr_gui request_training_area\nframes 40\nclick ui_panel_training_area on_click_button_1\nframes 40\n");
		run("click ui_training_area_difficulty_button on_click\nframes 20\nclick ui_panel_dungeon_ready on_click_start\nframes 5\n");
		run("click mgr_gui request_battle_start\nframes 5\n");
		obj_quest _quest = mgr_quest.singleton.get_active();
		Assert.Equal(2020, _quest.get_quest_id());
		return _quest;
	}

	// Runs frames until the quest is past step p_idx's start (at most p_max frames).
	static void frames_to_step(obj_quest p_quest, int p_idx, int p_max)
	{
		for (int _i = 0; _i < p_max && p_quest._idx_trans < p_idx; ++_i) host.frames(1);
		Assert.Equal(p_idx, p_quest._idx_trans);
	}

	[Fact]
	public void a_stage_whose_step_hunts_three_enemies_spawns_them_and_completes_when_they_die()
	{
		obj_quest _quest = enter_battle("quest_hunt");
		frames_to_step(_quest, 1, 60);
		host.frames(10);
		Assert.Equal(3, mgr_obj.singleton._lst_enemy.Count);
		// (the skills' target rules sort the list by distance)
		foreach (obj_container _enemy in mgr_obj.singleton._lst_enemy)
		{
			Assert.Equal(201, _enemy.get_enemy_data().info_id);
			Assert.Equal(mgr_loader.singleton._db_scene.get_team_pos(1, _enemy._respawn_tf_idx).position, _enemy.transform.position);
		}
		Assert.Equal(3, new System.Collections.Generic.HashSet<int>(mgr_obj.singleton._lst_enemy.ConvertAll(delegate (obj_container p_con) { return p_con._respawn_tf_idx; })).Count);
		// the team stands at its positions
		obj_container _member = mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member[0];
		Assert.Equal(mgr_loader.singleton._db_scene.get_team_pos(0, 0).position, _member.transform.position);

		mgr_obj.singleton._lst_enemy[0].set_damage((int)mgr_obj.singleton._lst_enemy[0].get_hp_max());
		mgr_obj.singleton._lst_enemy[1].set_damage((int)mgr_obj.singleton._lst_enemy[1].get_hp_max());
		host.frames(10);
		Assert.Equal(1, _quest._idx_trans);
		Assert.Equal(StateID.qt_process, _quest._state);
		mgr_obj.singleton._lst_enemy[2].set_damage((int)mgr_obj.singleton._lst_enemy[2].get_hp_max());
		host.frames(10);
		Assert.Equal(2, _quest._idx_trans);
		Assert.Equal(StateID.qt_reward, _quest._state);
	}

	[Fact]
	public void the_same_stage_fails_when_the_players_team_dies()
	{
		obj_quest _quest = enter_battle("quest_fail");
		frames_to_step(_quest, 1, 60);
		host.frames(10);
		mgr_obj.singleton._lst_enemy[0].set_damage((int)mgr_obj.singleton._lst_enemy[0].get_hp_max());
		foreach (obj_container _con in mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member)
			_con.set_damage((int)_con.get_hp_max());
		host.frames(10);
		Assert.Equal(1, _quest._idx_trans);
		Assert.Equal(StateID.qt_fail, _quest._state);
	}

	[Fact]
	public void a_timed_step_ends_after_its_time()
	{
		obj_quest _quest = enter_battle("quest_time");
		Assert.Equal(0, _quest._idx_trans);
		frames_to_step(_quest, 1, 60);
		// the first step waits one second once the team is placed
		Assert.InRange(_quest._t_play, 1f, 1.2f);
	}

	[Fact]
	public void a_hidden_dungeons_end_reaches_the_server_and_removes_the_quest()
	{
		obj_quest _quest = enter_battle("quest_hidden");
		bool _b_rep = false, _b_done = false;
		mgr_quest.singleton.request_hidden_dungeon_end(2020, false, delegate (FenteRio.packet_hidden_dungeon_end.response p_resp) { _b_rep = true; }, delegate () { _b_done = true; }, true);
		for (int _i = 0; _i < 100 && !_b_done; ++_i) host.frames(1);
		host.frames(2);
		Assert.True(_b_rep);
		Assert.Null(mgr_quest.singleton.get_active());
		Assert.True(null == _quest);
	}

	[Fact]
	public void the_first_tutorial_quest_is_entered_from_the_lobby_and_its_skill_tap_ends_its_step()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url("--account quest_tutorial"));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\nclick ui_panel_enter_game on_connect_sns\nframes 40\n");
		run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\n");
		Assert.Contains("ui_panel_dungeon_ready", run("click mgr_gui request_first_quest\nframes 20\nshow\n"));
		run("click ui_panel_dungeon_ready on_click_start\nframes 5\nclick mgr_gui request_battle_start\nframes 10\n");
		obj_quest _quest = mgr_quest.singleton.get_active();
		Assert.Equal(1001, _quest.get_quest_id());
		frames_to_step(_quest, 1, 60);
		Assert.Contains("ui_panel_tut_notice | Tap the skill to strike", run("frames 5\nshow\n"));
		Assert.Single(mgr_obj.singleton._lst_enemy);

		// While the enemy makes its entrance the skill has no target; after it, the tap uses it.
		run("click ui_skill_slot_base on_click\nframes 2\n");
		Assert.Equal(1, _quest._idx_trans);
		run("frames 60\nclick ui_skill_slot_base on_click\nframes 10\n");
		Assert.Equal(2, _quest._idx_trans);
		Assert.DoesNotContain("ui_panel_tut_notice", run("show\n"));
		mgr_obj.singleton._lst_enemy[0].set_damage((int)mgr_obj.singleton._lst_enemy[0].get_hp_max());
		host.frames(5);
		Assert.Equal(StateID.qt_reward, _quest._state);
	}

	// No test kills: the team's AI picks the nearest enemies, runs to them and strikes until the
	// three are dead and the quest ends (about 370 frames).
	[Fact]
	public void the_team_fights_the_fire_trial_to_its_end_by_itself()
	{
		obj_quest _quest = enter_battle("quest_fight");
		frames_to_step(_quest, 1, 60);
		for (int _i = 0; _i < 600 && StateID.qt_reward != _quest._state; ++_i) host.frames(1);
		Assert.Equal(StateID.qt_reward, _quest._state);
		Assert.Equal(3, mgr_obj.singleton._lst_enemy.Count);
		foreach (obj_container _enemy in mgr_obj.singleton._lst_enemy)
			Assert.Equal(StateID.ai_dead, _enemy._state_ai);
		foreach (obj_container _con in mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member)
			Assert.False(_con.is_dead());
	}
}
