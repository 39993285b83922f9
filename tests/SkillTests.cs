/*
 * Checks skills on characters made as a stage makes them: each has its skills loaded and is added
 * to the manager's enemy or friend list by side. Some tests play from the start into the Fire
 * trial through QuestTests.enter_battle and wait a bounded number of frames. The others only load
 * the tables and place characters by hand. rules_of clears a skill's checker so a test can add its
 * own rule tree, built with rule. That covers slot use and cooldown, enemy skill damage, positions
 * around a locked target, rule priority, cost charging and a projectile hit.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Skills in a running battle: the characters as the stage's load makes them (their skills from
// table_skill with the checker's target rules, their attack positions), played from the start.
public class SkillTests
{
	static string run(string p_commands)
	{
		System.IO.StringWriter _out = new System.IO.StringWriter();
		host.run(new System.IO.StringReader(p_commands), _out);
		return _out.ToString().Replace("\r", "");
	}

	// From the start to the Fire trial's stage, until its three enemies have made their entrance.
	static void enter_fire_trial(string p_account)
	{
		obj_quest _quest = QuestTests.enter_battle(p_account);
		// Each wait is bounded (60 frames here, 120 below) so a stage that never gets there fails
		// the later asserts instead of hanging the run.
		for (int _i = 0; _i < 60 && _quest._idx_trans < 1; ++_i) host.frames(1);
		// The loop keeps stepping while fewer than three enemies exist or any of them is still in
		// ai_appearance.
		for (int _i = 0; _i < 120 && (mgr_obj.singleton._lst_enemy.Count < 3 || mgr_obj.singleton._lst_enemy.Exists(delegate (obj_container p_con) { return StateID.ai_appearance == p_con._state_ai; })); ++_i) host.frames(1);
	}

	static List<obj_container> team()
	{
		return mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member;
	}

	// The scene with its tables, no server.
	static void load_tables()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		mgr_loader.singleton.load_table_base();
	}

	// A character of an avatar row on a side at a place, with its skills, as a stage takes it in.
	static obj_container character(int p_avatar, e_friendship p_side, float p_x)
	{
		obj_container _con = mgr_obj.singleton.create_char(p_avatar, mgr_obj.singleton._root_game);
		_con._friend_ship = p_side;
		_con.transform.position = new Vector3(p_x, 0f, 0f);
		_con.load_skill();
		(e_friendship._e_enemy == p_side ? mgr_obj.singleton._lst_enemy : mgr_obj.singleton._lst_friend).Add(_con);
		return _con;
	}

	// The owner's skill with its checker's rules cleared, for a test's own.
	static char_skill rules_of(obj_container p_owner)
	{
		char_skill _skill = p_owner._lst_skill[0];
		// The checker must belong to this owner, since distances, HP and targets in the rules
		// added later are judged from it.
		Assert.Equal(p_owner, _skill._checker._owner);
		_skill._checker._lst_condi.Clear();
		return _skill;
	}

	static skill_condi rule(skill_condi.e_condi p_condi, skill_condi.e_target p_target, params skill_condi[] p_sub)
	{
		skill_condi _rule = new skill_condi();
		_rule._condi = p_condi;
		_rule._target = p_target;
		// Sub-rules become children of the new rule; for example _near below carries one class
		// rule that reads the target _near selected.
		_rule._lst_condi.AddRange(p_sub);
		return _rule;
	}

	[Fact]
	public void a_heros_skill_from_the_slots_strikes_its_target_then_waits_its_cooldown()
	{
		enter_fire_trial("skill_slot");
		obj_container _hero = team()[0];
		char_skill _skill = Assert.Single(_hero._lst_skill);
		ui_panel_skill_slot _panel = mgr_gui.singleton._pl_skill_slot;
		Assert.Equal(_hero, _panel._con);
		ui_skill_slot_base _slot = Assert.Single(_panel._lst_slot);
		Assert.Equal("icon_skill_strike", _slot._spr_icon.spriteName);
		// An empty cooldown label means the skill is ready.
		Assert.Equal("", _slot._lbl_cool.text);

		Dictionary<obj_container, int> _hp = new Dictionary<obj_container, int>();
		foreach (obj_container _enemy in mgr_obj.singleton._lst_enemy) _hp[_enemy] = _enemy.get_hp();
		run("click ui_skill_slot_base on_click\nframes 2\n");
		obj_container _struck = _skill._checker._select;
		Assert.True(_struck.is_enemy(_hero));
		// The strike lands three hits, so with calc_damage of 40 and 500 HP before, the enemy is
		// left at 380.
		Assert.Equal(_hp[_struck] - _hero.calc_damage(_struck) * 3, _struck.get_hp());
		Assert.Equal(_hero, _struck.get_last_hitter());
		Assert.Equal("5", _slot._lbl_cool.text);
		// Just after use, the label shows 5 and the cooldown fill starts close to zero.
		Assert.InRange(_slot._spr_cool.fillAmount, 0.001f, 0.1f);

		int _after = _struck.get_hp();
		// A click during the cooldown does no damage.
		run("click ui_skill_slot_base on_click\nframes 2\n");
		Assert.Equal(_after, _struck.get_hp());
		Assert.False(_skill.is_enable());
		// 150 frames are expected to outlast the cooldown, which empties the label again.
		run("frames 150\n");
		Assert.True(_skill.is_enable());
		Assert.Equal("", _slot._lbl_cool.text);

		// The player's pick of another hero (a tap) brings its skills to the slots.
		mgr_input.singleton.select_player(team()[1]);
		run("frames 1\nclick ui_skill_slot_base on_click\nframes 2\n");
		Assert.Equal(team()[1], _panel._con);
		Assert.False(team()[1]._lst_skill[0].is_enable());
		Assert.True(_skill.is_enable());
	}

	// As the enemies' entrance ends they use their skills (their enemy row's; the heroes' wait for
	// the player), before any strike reaches: the team loses each one's skill damage.
	[Fact]
	public void the_enemies_use_their_skills_on_the_team()
	{
		enter_fire_trial("skill_enemy");
		host.frames(3);
		int _hp = 0, _lost = 0;
		foreach (obj_container _hero in team())
		{
			// The summed max HP stands for the team's starting HP, so what it loses afterwards is
			// all damage taken.
			_hp += (int)_hero.get_hp_max();
			Assert.True(_hero._lst_skill[0].is_enable());
		}
		foreach (obj_container _enemy in mgr_obj.singleton._lst_enemy)
		{
			char_skill _skill = Assert.Single(_enemy._lst_skill);
			Assert.False(_skill.is_enable());
			Assert.Contains(_skill._checker._select, team());
			// Each enemy's skill counts as two hits on its selected hero; for example, calc_damage
			// of 25 takes 50 HP.
			_lost += _enemy.calc_damage(_skill._checker._select) * 2;
		}
		foreach (obj_container _hero in team()) _hp -= _hero.get_hp();
		Assert.Equal(_lost, _hp);
	}

	// Two enemies die; the three heroes take free positions around the last one.
	[Fact]
	public void attackers_of_one_target_stand_at_different_positions_around_it()
	{
		enter_fire_trial("skill_lock");
		List<obj_container> _enemies = new List<obj_container>(mgr_obj.singleton._lst_enemy);
		// Damage equal to max HP kills the first two enemies, leaving the third as the only
		// target.
		_enemies[0].set_damage((int)_enemies[0].get_hp_max());
		_enemies[1].set_damage((int)_enemies[1].get_hp_max());
		obj_attack_lock _lock = _enemies[2]._attack_lock;
		// Waits up to 200 frames until three lock views read 1, one for each hero.
		for (int _i = 0; _i < 200 && _lock._lst_lock_view.FindAll(delegate (int p_v) { return 1 == p_v; }).Count < 3; ++_i) host.frames(1);
		List<Vector3> _pos = new List<Vector3>();
		foreach (obj_container _hero in team())
		{
			atk_lock _l = _lock.get_lock_by_con(_hero);
			Assert.Equal(_enemies[2], _l._owner);
			// Each hero stands within 0.5 of its lock slot, and no two slots share a position.
			Assert.True(Vector3.Distance(_l._tm.position, _hero.get_pos()) < 0.5f);
			Assert.DoesNotContain(_l._tm.position, _pos);
			_pos.Add(_l._tm.position);
		}
	}

	[Fact]
	public void an_ai_character_picks_the_skill_and_the_target_its_rules_choose()
	{
		load_tables();
		obj_container _owner = character(101, e_friendship._e_friend, 0f);
		obj_container _knight = character(102, e_friendship._e_enemy, 2f);
		obj_container _wizard = character(103, e_friendship._e_enemy, 5f);
		char_skill _skill = rules_of(_owner);

		// Low on HP: heal itself (11); else the nearest enemy if it is a wizard (12); else the
		// farthest enemy (13, moving in).
		skill_condi _low = rule(skill_condi.e_condi._e_hp, skill_condi.e_target._e_self);
		_low._op = skill_condi.e_operator._e_less; _low._value_a = 30; _low._b_percent = true; _low._skill_id = 11;
		skill_condi _near = rule(skill_condi.e_condi._e_distance, skill_condi.e_target._e_enemy,
			rule(skill_condi.e_condi._e_class, skill_condi.e_target._e_condi_selected));
		_near._op = skill_condi.e_operator._e_sort_ascending; _near._lst_condi[0]._value_class = ZENVOVIA.e_class.WIZARD; _near._skill_id = 12;
		skill_condi _far = rule(skill_condi.e_condi._e_distance, skill_condi.e_target._e_enemy);
		_far._op = skill_condi.e_operator._e_sort_descending; _far._skill_id = 13; _far._state_id = StateID.ai_control_moving;
		// List order is the priority, and the first rule that passes sets the skill and the
		// target. At first the owner is at full HP, so _low fails; the nearest enemy is the knight
		// at 2, so _near fails; _far picks the wizard at 5, giving 13. With the knight moved to 9,
		// the wizard at 5 is nearest, giving 12. With _hp at 10, the 30-percent HP rule passes,
		// giving 11 on the owner itself.
		_skill._checker._lst_condi.AddRange(new skill_condi[] { _low, _near, _far });
		// _far is also the AI rule, so applying the result puts the owner into _far's moving
		// state, even though 11 was the last skill chosen.
		_skill._checker._lst_condi_ai.Add(_far);

		Assert.True(_skill.check_skill());
		Assert.Equal(13, _skill._checker._skill_id);
		Assert.Equal(_wizard, _skill._checker._select);

		_knight.transform.position = new Vector3(9f, 0f, 0f);
		Assert.True(_skill.check_skill());
		Assert.Equal(12, _skill._checker._skill_id);
		Assert.Equal(_wizard, _skill._checker._select);

		_owner._hp = 10;
		Assert.True(_skill.check_skill());
		Assert.Equal(11, _skill._checker._skill_id);
		Assert.Equal(_owner, _skill._checker._select);

		Assert.True(_skill.check_ai());
		_skill.apply_condi_result();
		Assert.Equal(StateID.ai_control_moving, _owner._state_ai);
	}

	[Fact]
	public void a_passing_distance_rule_matches_and_the_class_rule_reads_the_targets_class()
	{
		load_tables();
		obj_container _owner = character(101, e_friendship._e_friend, 0f);
		obj_container _knight = character(102, e_friendship._e_enemy, 2f);
		// A rule aimed at _e_target reads the owner's _target, which is the knight here.
		_owner._target = _knight;
		char_skill _skill = rules_of(_owner);

		skill_condi _in_range = rule(skill_condi.e_condi._e_distance, skill_condi.e_target._e_enemy);
		// The knight, 2 away, is within the distance of 3.
		_in_range._op = skill_condi.e_operator._e_less_equal; _in_range._value_a = 3; _in_range._skill_id = 21;
		_skill._checker._lst_condi.Add(_in_range);
		Assert.True(_skill._checker.check_skill());
		Assert.Equal(21, _skill._checker._skill_id);

		skill_condi _target_knight = rule(skill_condi.e_condi._e_class, skill_condi.e_target._e_target);
		_target_knight._value_class = ZENVOVIA.e_class.KNIGHT; _target_knight._skill_id = 22;
		// The class rule replaces the distance rule at the same place in the list.
		_skill._checker._lst_condi[0] = _target_knight;
		Assert.True(_skill._checker.check_skill());
		Assert.Equal(_knight, _skill._checker.selec_target());

		// Without a target the class rule, alone or under another rule, matches nothing.
		_owner._target = null;
		Assert.False(_skill._checker.check_skill());
		// Putting the class rule under an _e_none rule still finds no target.
		_skill._checker._lst_condi[0] = rule(skill_condi.e_condi._e_none, skill_condi.e_target._e_enemy, _target_knight);
		Assert.False(_skill._checker.check_skill());
	}

	[Fact]
	public void a_skill_is_unusable_while_short_of_cost_and_charges_by_points_or_by_time()
	{
		load_tables();
		obj_container _owner = character(101, e_friendship._e_friend, 0f);
		char_skill _skill = _owner._lst_skill[0];
		_skill._info._info.info_cost = 3;
		Assert.False(_skill.is_enable());
		_skill.set_skill_cost(5);
		Assert.True(_skill.is_enable());
		// A current cost of 5 against a cost of 3 reads as a rate of 1, not 5/3.
		Assert.Equal(1f, _skill.get_rate_cost());

		// Its use charges the active skills by points, and then its own cost is taken.
		_owner.use_skill(_skill, null);
		Assert.Equal(0f, _skill._current_cost);

		// By time, only the owner's active skill charges, one a second.
		mgr_obj.singleton._b_skill_cool_time = true;
		// With time charging on, a skill that is not the owner's active skill gains nothing, even
		// in 5 seconds.
		_skill.process(5f);
		Assert.False(_skill.is_enable());
		_owner._active_skill = _skill;
		_skill.process(2f);
		Assert.False(_skill.is_enable());
		// Starting from 0 after the use, 2 seconds leave it short of the cost of 3, and 1.5 more
		// reach it.
		_skill.process(1.5f);
		Assert.True(_skill.is_enable());
	}

	[Fact]
	public void a_test_projectile_hitting_its_trigger_plays_the_hit_and_is_removed()
	{
		host.load_scene(server_stand_in.service_url());
		GameObject _target = new GameObject("target");
		_target.transform.position = new Vector3(10f, 0f, 0f);
		_target.AddComponent<BoxCollider>();
		test_collision _col = _target.AddComponent<test_collision>();
		Transform _dummy = new GameObject("dm_chest").transform;
		_dummy.parent = _target.transform;
		_dummy.localPosition = new Vector3(0f, 1.5f, 0f);
		// The hit is expected at this dummy point, 1.5 above the target, so at (10, 1.5, 0).
		_col._lst_dm.Add(_dummy);

		GameObject _hit = new GameObject("eff_beaten");
		// The inactive effect serves as the template; the played copy is found by its name prefix,
		// with the template left out.
		_hit.SetActive(false);
		GameObject _arrow = new GameObject("arrow");
		// The arrow needs the trigger layer and a trigger collider for the target's collision to
		// see it.
		_arrow.layer = LayerMask.NameToLayer("layer_trigger");
		_arrow.AddComponent<BoxCollider>().isTrigger = true;
		data_test_eff _eff = _arrow.AddComponent<data_test_eff>();
		_eff._eff_beaten = _hit;
		// At speed 15 the arrow covers the 10 units to the target. It still exists after 10
		// frames, and after 20 it has hit and compares equal to null, as a destroyed Unity object
		// does.
		_eff._f_speed = 15f;
		_eff._time_apply = 5f;
		_eff.request_projectile(_target.transform);

		host.frames(10);
		Assert.False(null == _arrow);
		host.frames(10);
		Assert.True(null == _arrow);
		GameObject _played = null;
		foreach (GameObject _go in EngineLoop.all_objects())
			if (_go != _hit && _go.name.StartsWith("eff_beaten")) _played = _go;
		Assert.Equal(new Vector3(10f, 1.5f, 0f), _played.transform.position);
	}
}
