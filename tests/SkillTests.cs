using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SkillTests
{
	// The scene with its tables, no server.
	static void load_tables()
	{
		host.load_scene(server_stand_in.service_url());
		host.frames(1);
		mgr_loader.singleton.load_table_base();
	}

	// A character of an avatar row on a side at a place, with full HP and p_locks attack positions.
	static obj_container character(int p_avatar, e_friendship p_side, float p_x, int p_locks)
	{
		obj_container _con = mgr_obj.singleton.create_char(p_avatar, mgr_obj.singleton._root_game);
		_con._friend_ship = p_side;
		_con._hp = (int)_con._stat._stat_result._hp_max;
		_con.transform.position = new Vector3(p_x, 0f, 0f);
		GameObject _go = new GameObject("attack_lock");
		_go.SetActive(false);
		_con._attack_lock = _go.AddComponent<obj_attack_lock>();
		for (int _i = 0; _i < p_locks; ++_i)
			_con._attack_lock._lst_pos.Add(new GameObject("pos_" + _i).transform);
		_go.SetActive(true);
		(e_friendship._e_enemy == p_side ? mgr_obj.singleton._lst_enemy : mgr_obj.singleton._lst_friend).Add(_con);
		return _con;
	}

	static skill_condi rule(skill_condi.e_condi p_condi, skill_condi.e_target p_target, params skill_condi[] p_sub)
	{
		skill_condi _rule = new skill_condi();
		_rule._condi = p_condi;
		_rule._target = p_target;
		_rule._lst_condi.AddRange(p_sub);
		return _rule;
	}

	// A skill of the owner with a checker made as its prefab would be (a table_resource row).
	static char_skill skill(obj_container p_owner, float p_cool, int p_cost)
	{
		info_skill _info = new info_skill();
		_info.info_id = 7;
		_info.info_equip_type = ZENVOVIA.e_skill_equip.ACTIVE;
		_info.info_cool_time = p_cool;
		_info.info_cost = p_cost;
		_info._dic_res[ZENVOVIA.e_weapon.NONE] = new info_skill_res();
		_info._dic_res[ZENVOVIA.e_weapon.NONE].info_checker = 900;
		table_skill.singleton._dic_info[7] = _info;
		storage_skill _storage = new storage_skill();
		_storage.set_info(7, ZENVOVIA.e_weapon.NONE);
		char_skill _skill = new char_skill();
		_skill.set_info(_storage);
		_skill.set_owner(p_owner);
		p_owner._lst_skill.Add(_skill);
		return _skill;
	}

	[Fact]
	public void an_ai_character_picks_the_skill_and_the_target_its_rules_choose()
	{
		load_tables();
		obj_container _owner = character(101, e_friendship._e_friend, 0f, 0);
		obj_container _knight = character(102, e_friendship._e_enemy, 2f, 1);
		obj_container _wizard = character(103, e_friendship._e_enemy, 5f, 1);
		char_skill _skill = skill(_owner, 5f, 0);
		Assert.Equal(_owner, _skill._checker._owner);
		Assert.NotNull(_skill._target_checker);

		// Low on HP: heal itself (11); else the nearest enemy if it is a wizard (12); else the
		// farthest enemy (13, moving in).
		skill_condi _low = rule(skill_condi.e_condi._e_hp, skill_condi.e_target._e_self);
		_low._op = skill_condi.e_operator._e_less; _low._value_a = 30; _low._b_percent = true; _low._skill_id = 11;
		skill_condi _near = rule(skill_condi.e_condi._e_distance, skill_condi.e_target._e_enemy,
			rule(skill_condi.e_condi._e_class, skill_condi.e_target._e_condi_selected));
		_near._op = skill_condi.e_operator._e_sort_ascending; _near._lst_condi[0]._value_class = ZENVOVIA.e_class.WIZARD; _near._skill_id = 12;
		skill_condi _far = rule(skill_condi.e_condi._e_distance, skill_condi.e_target._e_enemy);
		_far._op = skill_condi.e_operator._e_sort_descending; _far._skill_id = 13; _far._state_id = StateID.ai_control_moving;
		_skill._checker._lst_condi.AddRange(new skill_condi[] { _low, _near, _far });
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
		obj_container _owner = character(101, e_friendship._e_friend, 0f, 0);
		obj_container _knight = character(102, e_friendship._e_enemy, 2f, 1);
		_owner._target = _knight;
		char_skill _skill = skill(_owner, 5f, 0);

		skill_condi _in_range = rule(skill_condi.e_condi._e_distance, skill_condi.e_target._e_enemy);
		_in_range._op = skill_condi.e_operator._e_less_equal; _in_range._value_a = 3; _in_range._skill_id = 21;
		_skill._checker._lst_condi.Add(_in_range);
		Assert.True(_skill._checker.check_skill());
		Assert.Equal(21, _skill._checker._skill_id);

		skill_condi _target_knight = rule(skill_condi.e_condi._e_class, skill_condi.e_target._e_target);
		_target_knight._value_class = ZENVOVIA.e_class.KNIGHT; _target_knight._skill_id = 22;
		_skill._checker._lst_condi[0] = _target_knight;
		Assert.True(_skill._checker.check_skill());
		Assert.Equal(_knight, _skill._checker.selec_target());
	}

	[Fact]
	public void a_skill_slot_is_unusable_while_cooling_down_or_short_of_cost_and_usable_after()
	{
		load_tables();
		obj_container _owner = character(101, e_friendship._e_friend, 0f, 0);
		char_skill _skill = skill(_owner, 2f, 3);
		Assert.False(_skill.is_enable());
		_skill.set_skill_cost(3);
		Assert.True(_skill.is_enable());

		_skill.apply();
		_skill.reset_skill_cost();
		_skill.set_skill_cost(3);
		Assert.False(_skill.is_enable());
		Assert.Equal(2, _skill.get_cool_time());
		_skill.process(1.5f);
		Assert.False(_skill.is_enable());
		_skill.process(0.6f);
		Assert.True(_skill.is_enable());

		// By time, only the owner's active skill charges, one a second.
		mgr_obj.singleton._b_skill_cool_time = true;
		_owner._active_skill = _skill;
		_skill.reset_skill_cost();
		_skill.process(2f);
		Assert.False(_skill.is_enable());
		_skill.process(1.5f);
		Assert.True(_skill.is_enable());
	}

	[Fact]
	public void attack_positions_are_given_out_until_full_and_come_back_on_release()
	{
		load_tables();
		obj_container _target = character(102, e_friendship._e_enemy, 0f, 2);
		obj_container _a = character(101, e_friendship._e_friend, 1f, 0);
		obj_container _b = character(101, e_friendship._e_friend, 2f, 0);
		obj_container _c = character(101, e_friendship._e_friend, 3f, 0);
		obj_attack_lock _lock = _target._attack_lock;
		_lock.set_owner(_target);

		Assert.Equal(0, _lock.request_lock(_a)._idx);
		Assert.Equal(0, _lock.request_lock(_a)._idx);
		Assert.Equal(1, _lock.request_lock(_b)._idx);
		Assert.Null(_lock.request_lock(_c));
		Assert.Null(_target.is_enable_lock(_c));
		Assert.Equal(new List<int> { 1, 1 }, _lock._lst_lock_view);

		_lock.release_lock(_a);
		Assert.Equal(0, _lock.request_lock(_c)._idx);
		Assert.Equal(_target, _lock.get_lock_by_con(_c)._owner);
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
		_col._lst_dm.Add(_dummy);

		GameObject _hit = new GameObject("eff_beaten");
		_hit.SetActive(false);
		GameObject _arrow = new GameObject("arrow");
		_arrow.layer = LayerMask.NameToLayer("layer_trigger");
		_arrow.AddComponent<BoxCollider>().isTrigger = true;
		data_test_eff _eff = _arrow.AddComponent<data_test_eff>();
		_eff._eff_beaten = _hit;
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
