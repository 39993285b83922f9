using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The character's combat AI: with no target it picks one (the player's manual target, else its
/// skill's target rules, else the nearest living enemy), runs to it (an attack position around it
/// when it has one) and strikes at its attack speed, using its skills when they are ready (in auto
/// mode); dead, it stops. Its skills cool down and charge each frame.
/// </summary>
public partial class obj_container
{
	/// <summary>
	/// How near a target must be to be struck without an attack position.
	/// </summary>
	public float _f_atk_range = 1.5f;
	public float _t_next_atk;

	/// <summary>
	/// The living characters of the other side: the enemies for the player's side; for the
	/// enemies, the side's list and the player's active team.
	/// </summary>
	List<obj_container> get_foes()
	{
		if (e_friendship._e_enemy != _friend_ship)
		{
			return mgr_obj.singleton._lst_enemy;
		}
		List<obj_container> _lst = new List<obj_container>(mgr_obj.singleton._lst_friend);
		obj_control _ctl = mgr_obj.singleton.get_self_control();
		if (null != _ctl && null != _ctl.get_active_avatar_team())
		{
			foreach (obj_container _con in _ctl.get_active_avatar_team()._lst_member)
			{
				if (!_lst.Contains(_con))
				{
					_lst.Add(_con);
				}
			}
		}
		return _lst;
	}

	/// <summary>
	/// A living, shown character that is not still making its entrance.
	/// </summary>
	static bool is_alive_in_battle(obj_container p_con)
	{
		return null != p_con && !p_con.is_dead() && p_con.gameObject.activeInHierarchy && StateID.ai_appearance != p_con._state_ai;
	}

	/// <summary>
	/// The player's manual target while it lives; else the first usable skill's target rules (not
	/// while skills wait); else the nearest living foe.
	/// </summary>
	obj_container find_target()
	{
		if (is_alive_in_battle(_manual_target) && is_enemy(_manual_target))
		{
			return _manual_target;
		}
		if (!_b_skill_wait)
		{
			foreach (char_skill _skill in _lst_skill)
			{
				if (null != _skill._target_checker && _skill.is_enable() && _skill._target_checker.check_skill())
				{
					obj_container _sel = _skill._target_checker.selec_target();
					if (is_alive_in_battle(_sel) && is_enemy(_sel))
					{
						_select_skill = _skill;
						return _sel;
					}
				}
			}
		}
		obj_container _near = null;
		float _dist = float.MaxValue;
		foreach (obj_container _con in get_foes())
		{
			if (!is_alive_in_battle(_con) || !is_enemy(_con))
			{
				continue;
			}
			float _d = (_con.get_pos() - get_pos()).sqrMagnitude;
			if (_d < _dist)
			{
				_dist = _d;
				_near = _con;
			}
		}
		return _near;
	}

	/// <summary>
	/// A char_skill (with its checker) for each of its skills (its enemy row's, else its record's),
	/// once, when the stage takes it in.
	/// </summary>
	public void load_skill()
	{
		if (0 < _lst_skill.Count)
		{
			return;
		}
		info_avatar _avatar = get_info_avatar();
		ZENVOVIA.e_weapon _weapon = null == _avatar ? ZENVOVIA.e_weapon.NONE : _avatar.info_weapon_type;
		foreach (int _id in null != _info_enemy && 0 < _info_enemy._lst_skill.Count ? _info_enemy._lst_skill : _char._lst_skill)
		{
			storage_skill _storage = new storage_skill();
			_storage.set_info(_id, _weapon);
			if (null == _storage._info)
			{
				continue;
			}
			char_skill _skill = new char_skill();
			_skill.set_info(_storage);
			_skill.set_owner(this);
			_lst_skill.Add(_skill);
		}
	}

	/// <summary>
	/// A use of p_skill (a slot's click, or the AI in auto mode): when it is ready and its checker
	/// picks a living foe, it is used on it.
	/// </summary>
	public bool request_skill(char_skill p_skill)
	{
		if (_b_dead || !p_skill.is_enable() || !p_skill.check_skill() || !is_alive_in_battle(p_skill._checker._select))
		{
			return false;
		}
		use_skill(p_skill, p_skill._checker._select);
		return true;
	}

	/// <summary>
	/// Uses p_skill on p_target: its cooldown starts and its cost is taken, the other active skills
	/// wait their group cooldown, and its trigger strikes the target.
	/// </summary>
	public void use_skill(char_skill p_skill, obj_container p_target)
	{
		p_skill.apply();
		p_skill.reset_skill_cost();
		foreach (char_skill _skill in _lst_skill)
		{
			if (_skill != p_skill && ZENVOVIA.e_skill_equip.ACTIVE == _skill.get_skill_equip())
			{
				_skill.apply_group();
			}
		}
		play_ani(e_anim._e_attack, 0);
		p_skill.create_trigger_skill(this, p_target);
	}

	/// <summary>
	/// In auto mode, the first skill that is ready and whose checker picks a living foe is used.
	/// </summary>
	void update_skill()
	{
		if (!_b_auto_skill)
		{
			return;
		}
		foreach (char_skill _skill in _lst_skill)
		{
			if (request_skill(_skill))
			{
				return;
			}
		}
	}

	/// <summary>
	/// Seconds between two strikes: the attack speed, quickened by its rate (per mille).
	/// </summary>
	public float get_atk_interval()
	{
		float _t = 0f < _stat.get_atk_speed() ? _stat.get_atk_speed() : 1f;
		return _t * 1000f / (1000f + _stat.get_atk_speed_rate());
	}

	/// <summary>
	/// One strike's damage on p_target: ATK lessened by the target's PHY_DEF, at least 1.
	/// </summary>
	public int calc_damage(obj_container p_target)
	{
		float _def = Mathf.Max(0f, p_target._stat._stat_result._phy_def);
		return Mathf.Max(1, (int)(_stat.get_atk() * 100f / (100f + _def)));
	}

	/// <summary>
	/// One frame of the AI (from Update): a pending state is taken; a dead character stops; the
	/// appearance, a move under way (the quest's or the player's) and states the AI doesn't
	/// drive (stun, casting...) are left alone.
	/// </summary>
	void update_ai()
	{
		foreach (char_skill _skill in _lst_skill)
		{
			_skill.process(Time.deltaTime);
		}
		if (_b_dead)
		{
			if (StateID.ai_dead != _state_ai)
			{
				_target = null;
				reset_move();
				play_ani(e_anim._e_dead, 0);
				change_state_ai(StateID.ai_dead);
			}
			return;
		}
		if (StateID.NullStateID != _state_ai_next)
		{
			change_state_ai(_state_ai_next);
			_state_ai_next = StateID.NullStateID;
		}
		if (_b_move)
		{
			return;
		}
		if (StateID.ai_control_moving == _state_ai)
		{
			change_state_ai(StateID.ai_waiting);
		}
		if (null != _manual_target)
		{
			_t_auto_cur_manual_sel += Time.deltaTime;
		}
		switch (_state_ai)
		{
		case StateID.NullStateID:
		case StateID.ai_waiting:
		case StateID.ai_targeting:
			_target = find_target();
			if (null != _target)
			{
				change_state_ai(StateID.ai_tracking);
			}
			break;
		case StateID.ai_tracking:
			update_skill();
			update_tracking();
			break;
		case StateID.ai_use_skill:
		case StateID.ai_delay_skill:
			update_skill();
			update_attack();
			break;
		}
	}

	/// <summary>
	/// Runs at the move speed to the target's attack position (or into range); there it attacks.
	/// A dead target, or the player's new pick, sends it back to targeting.
	/// </summary>
	void update_tracking()
	{
		if (!is_alive_in_battle(_target) || (null != _manual_target && _manual_target != _target && is_alive_in_battle(_manual_target)))
		{
			change_state_ai(StateID.ai_targeting);
			return;
		}
		atk_lock _lock = _target.is_enable_lock(this);
		Vector3 _dest = null == _lock || null == _lock._tm ? _target.get_pos() : _lock._tm.position;
		float _range = null == _lock ? _f_atk_range : 0.01f;
		if ((_dest - get_pos()).magnitude <= _range)
		{
			if (null != _lock)
			{
				_target._attack_lock.request_lock(this);
			}
			play_ani(e_anim._e_stand, 0);
			change_state_ai(StateID.ai_use_skill);
			return;
		}
		play_ani(e_anim._e_run, 0);
		Vector3 _step = Vector3.MoveTowards(get_pos(), _dest, _f_move_speed * Time.deltaTime);
		if (null == _lock && (_dest - _step).magnitude < _range)
		{
			_step = _dest + (_step - _dest).normalized * _range;
		}
		transform.position = _step;
	}

	/// <summary>
	/// Strikes the target once each attack interval through set_damage; out of range it tracks
	/// again, a dead target sends it back to targeting.
	/// </summary>
	void update_attack()
	{
		if (!is_alive_in_battle(_target) || (null != _manual_target && _manual_target != _target && is_alive_in_battle(_manual_target)))
		{
			change_state_ai(StateID.ai_targeting);
			return;
		}
		if (_f_atk_range + 0.5f < (_target.get_pos() - get_pos()).magnitude)
		{
			change_state_ai(StateID.ai_tracking);
			return;
		}
		if (StateID.ai_delay_skill == _state_ai && _t_state < _t_next_atk)
		{
			return;
		}
		play_ani(e_anim._e_attack, 0);
		_target._last_hitter = this;
		_target.set_damage(calc_damage(_target));
		_t_next_atk = get_atk_interval();
		change_state_ai(StateID.ai_delay_skill);
	}
}
