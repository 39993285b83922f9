using System.Collections.Generic;
using FenteRio;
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

	// From the start to the Fire trial's dungeon ready (p_difficulty: its button, 2 the hardest),
	// then the team screen's start, which the server lets through.
	internal static obj_quest enter_battle(string p_account, int p_difficulty = 2)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url("--account " + p_account));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\nclick ui_panel_enter_game on_connect_sns\nframes 40\n");
		run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\n");
		run("click mgr_gui request_training_area\nframes 40\nclick ui_panel_training_area on_click_button_1\nframes 40\n");
		((ui_panel_training_area_select_difficulty)host.find("ui_panel_training_area_select_difficulty"))._transforminfo__difficulty_button[p_difficulty].GetComponentInChildren<ui_training_area_difficulty_button>().on_click();
		run("frames 20\nclick ui_panel_dungeon_ready on_click_start\nframes 5\nclick mgr_gui request_battle_start\n");
		for (int _i = 0; _i < 100 && null == mgr_quest.singleton.get_active(); ++_i) host.frames(1);
		obj_quest _quest = mgr_quest.singleton.get_active();
		Assert.Equal(2000 + 10 * p_difficulty, _quest.get_quest_id());
		return _quest;
	}

	// Runs frames until the quest is cleared or failed (at most p_max frames): its end then goes
	// to the server.
	static StateID frames_to_end(obj_quest p_quest, int p_max)
	{
		for (int _i = 0; _i < p_max && StateID.qt_reward != p_quest._state && StateID.qt_fail != p_quest._state; ++_i) host.frames(1);
		return p_quest._state;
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
		Assert.Equal(StateID.qt_reward, frames_to_end(_quest, 10));
		Assert.Equal(2, _quest._idx_trans);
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
		Assert.Equal(StateID.qt_fail, frames_to_end(_quest, 10));
		Assert.Equal(1, _quest._idx_trans);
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
	public void the_first_tutorial_quest_is_entered_from_the_lobby_and_its_skill_tap_ends_its_step_however_late()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("TERMS_OF_USE", 1);
		host.load_scene(server_stand_in.service_url("--account quest_tutorial"));
		run("frames 70\nclick ui_panel_msg on_ok\nframes 150\nclick ui_panel_select_server on_select_pre_server\nframes 40\nclick ui_panel_enter_game on_connect_sns\nframes 40\n");
		run("type ui_panel_nicname m_inp_nicname Hero\nclick ui_panel_nicname send_nicname\nframes 60\n");
		Assert.Contains("ui_panel_dungeon_ready | Dungeon ready | First Steps | Stamina 1 | Coins: 100 | Start", run("click mgr_gui request_first_quest\nframes 20\nshow\n"));
		run("click ui_panel_dungeon_ready on_click_start\nframes 5\nclick mgr_gui request_battle_start\nframes 10\n");
		obj_quest _quest = mgr_quest.singleton.get_active();
		Assert.Equal(1001, _quest.get_quest_id());
		frames_to_step(_quest, 1, 60);
		Assert.Contains("ui_panel_tut_notice | Tap the skill to strike", run("frames 5\nshow\n"));
		Assert.Single(mgr_obj.singleton._lst_enemy);

		// While the enemy makes its entrance the skill has no target; the team is held, so a tap
		// long after it (when the team alone would have killed the enemy) still uses it.
		run("click ui_skill_slot_base on_click\nframes 2\n");
		Assert.Equal(1, _quest._idx_trans);
		run("frames 300\nclick ui_skill_slot_base on_click\nframes 10\n");
		Assert.Equal(2, _quest._idx_trans);
		Assert.DoesNotContain("ui_panel_tut_notice", run("show\n"));
		mgr_obj.singleton._lst_enemy[0].set_damage((int)mgr_obj.singleton._lst_enemy[0].get_hp_max());
		Assert.Equal(StateID.qt_reward, frames_to_end(_quest, 5));
	}

	// No test kills: the team's AI picks the nearest enemies, runs to them and strikes until the
	// three are dead (about 370 frames). The entry closed the panels before it with their input
	// lock; the server took the trial's stamina (4 of 5) and an entry, and hears the clear; then
	// the lobby as after login.
	[Fact]
	public void a_cleared_fire_trial_costs_its_stamina_and_an_entry_and_lands_in_the_lobby()
	{
		obj_quest _quest = enter_battle("quest_fight");
		Assert.False(mgr_input.singleton._lock);
		Assert.Equal(ui_panel_info.e_type._siege, mgr_blackboard.singleton._save_pl_info._e_type);
		Assert.DoesNotContain("ui_panel_training_area", run("key escape\nframes 5\nshow\nclick ui_panel_msg on_cancel\n"));
		frames_to_step(_quest, 1, 60);
		Assert.Equal(StateID.qt_reward, frames_to_end(_quest, 600));
		foreach (obj_container _enemy in mgr_obj.singleton._lst_enemy)
			Assert.Equal(StateID.ai_dead, _enemy._state_ai);
		List<obj_container> _team = mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member;
		foreach (obj_container _con in _team)
			Assert.False(_con.is_dead());

		string _lobby = run("frames 60\nshow\n");
		Assert.Contains("ui_panel_main | Hero | Lv 1 | 1000 | 50 | 1/10", _lobby);
		Assert.DoesNotContain("ui_panel_hud", _lobby);
		Assert.True(null == mgr_quest.singleton.get_active() && null == _quest);
		Assert.Empty(mgr_obj.singleton._lst_enemy);
		Assert.Equal(ui_panel_info.e_type._lobby, mgr_blackboard.singleton._save_pl_info._e_type);
		Assert.Equal(mgr_loader.singleton._db_scene._tf_hero_slot[0].position, _team[0].transform.position);
		Assert.Equal(1u, web.singleton._user_info._st_player._event_info.get_st_event(1)._cnt);
		Assert.Equal(e_quest_end_type.e_succeed_low, web.singleton._user_info.get_quest_info().get_complete_quest_end_type(2020));
	}

	// Fire's first difficulty (quest 2000) has six seconds in its script, the team needs about
	// twelve for its three enemies: the time runs out, the quest fails, the server hears it and
	// the player is back in the lobby.
	[Fact]
	public void the_timed_stage_fails_when_its_time_runs_out_and_lands_in_the_lobby()
	{
		obj_quest _quest = enter_battle("quest_timed", 0);
		Assert.Equal(StateID.qt_fail, frames_to_end(_quest, 300));
		Assert.InRange(_quest._t_play, 6f, 6.2f);
		Assert.Contains(mgr_obj.singleton._lst_enemy, delegate (obj_container p_con) { return !p_con.is_dead(); });
		Assert.Contains("ui_panel_main | Hero | Lv 1 | 1000 | 50 | 3/10", run("frames 60\nshow\n"));
		Assert.Empty(mgr_obj.singleton._lst_enemy);
		Assert.Equal(e_quest_end_type.e_none, web.singleton._user_info.get_quest_info().get_complete_quest_end_type(2000));
	}

	// Fire's second difficulty (quest 2010) starts with a boss (table_enemy's 202): its HUD opens,
	// its HP label and bar follow the team's strikes, and its death closes it while the stage goes
	// on with two more enemies.
	[Fact]
	public void the_boss_stage_opens_the_boss_hud_whose_bar_follows_its_hp_and_closes_on_its_death()
	{
		obj_quest _quest = enter_battle("quest_boss", 1);
		frames_to_step(_quest, 2, 90);
		host.frames(20);
		obj_container _boss = mgr_quest.singleton.get_boss();
		int _max = (int)_boss.get_hp_max();
		Assert.Contains("ui_panel_hud_boss | " + _boss.get_avatar_name() + " | " + _max + "/" + _max, host.show());
		for (int _i = 0; _i < 300 && _boss.get_hp() == _max; ++_i) host.frames(1);
		host.frames(15);
		Assert.Contains(" | " + _boss.get_hp() + "/" + _max, host.show());
		Assert.InRange(mgr_gui.singleton._pl_hud_boss._pb_hp.value, _boss.get_hp_ratio(), 0.99f);
		for (int _i = 0; _i < 600 && !_boss.is_dead(); ++_i) host.frames(1);
		host.frames(60);
		Assert.Null(mgr_gui.singleton._pl_hud_boss);
		Assert.DoesNotContain("ui_panel_hud_boss", host.show());
		Assert.Equal(3, _quest._idx_trans);
	}
}
