using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a quest's steps do to a character: its enemy row, scripted moves, the appearance state,
/// a skill cast on order, skill waits, death on order, the boss HP carried over, quest buffs.
/// </summary>
public partial class obj_container
{
	/// <summary>
	/// Called once when the state it was set for ends (the boss's appearance).
	/// </summary>
	public query_empty _cb_state;
	/// <summary>
	/// The enemy table row of a character made from one, null for a player's avatar.
	/// </summary>
	public info_enemy _info_enemy;
	public bool _b_skill_wait;
	public bool _b_change_mtl;
	/// <summary>
	/// The scene's team position (group, slot) this character comes back at.
	/// </summary>
	public int _respawn_tf_group = -1;
	public int _respawn_tf_idx = -1;
	public float _f_move_speed = 4f;
	/// <summary>
	/// How long the appearance state lasts.
	/// </summary>
	public float _t_appearance = 2f;
	public float _t_state;
	public List<quest_buff> _lst_quest_buff = new List<quest_buff>();

	/// <summary>
	/// A buff the quest put on the character, and until when it holds.
	/// </summary>
	public class quest_buff
	{
		public ZENVOVIA.buff_target _target;
		public ZENVOVIA.e_buff_push _push;
	}

	List<Vector3> _lst_move_path = new List<Vector3>();
	query_arrive_with_con _cb_arrive;

	public info_enemy get_enemy_data()
	{
		return _info_enemy;
	}

	/// <summary>
	/// Walks through p_path's points (null: none) to p_target; p_callback hears the arrival.
	/// </summary>
	public void request_move_path(List<Vector3> p_path, Vector3 p_target, query_arrive_with_con p_callback)
	{
		_lst_move_path.Clear();
		if (null != p_path)
		{
			_lst_move_path.AddRange(p_path);
		}
		_lst_move_path.Add(p_target);
		_cb_arrive = p_callback;
		set_move_target_pos(_lst_move_path[0]);
	}

	/// <summary>
	/// Skills wait (p_val) or may be used again.
	/// </summary>
	public void request_skill_wait(bool p_val)
	{
		_b_skill_wait = p_val;
		foreach (char_skill _skill in _lst_skill)
		{
			_skill._b_wait = p_val;
		}
	}

	/// <summary>
	/// The character's skill p_skill, null when it has none.
	/// </summary>
	public char_skill find_skill(int p_skill)
	{
		foreach (char_skill _skill in _lst_skill)
		{
			if (_skill.get_skill_id() == p_skill)
			{
				return _skill;
			}
		}
		return null;
	}

	/// <summary>
	/// Casts the skill p_skill on p_target, taking the AI state p_state.
	/// </summary>
	public void apply_skill(int p_skill, obj_container p_target, StateID p_state)
	{
		char_skill _skill = find_skill(p_skill);
		if (null != _skill)
		{
			_select_skill = _skill;
		}
		_target = p_target;
		change_state_ai(p_state);
	}

	/// <summary>
	/// The HP carried over (the hidden dungeon's boss): p_hp left of p_hp_max.
	/// </summary>
	public void force_max_hp(int p_hp, int p_hp_max)
	{
		_stat._stat_result._hp_max = p_hp_max;
		_hp = Mathf.Clamp(p_hp, 0, p_hp_max);
		_b_dead = 0 == _hp;
	}

	/// <summary>
	/// Dies at once, p_killer as the last hitter; the boss HUD follows its boss.
	/// </summary>
	public void apply_dead(obj_container p_killer = null)
	{
		if (_b_dead)
		{
			return;
		}
		if (null != p_killer)
		{
			_last_hitter = p_killer;
		}
		_hp = 0;
		_b_dead = true;
		ui_panel_hud_boss _boss_hud = mgr_gui.singleton._pl_hud_boss;
		if (null != _boss_hud && mgr_quest.singleton.get_boss() == this)
		{
			_boss_hud.set_hp(this, 0f);
		}
		reset_move();
		change_state_ai(StateID.ai_dead);
	}

	public void add_buff_target_by_quest(ZENVOVIA.buff_target p_target, ZENVOVIA.e_buff_push p_push)
	{
		quest_buff _buff = new quest_buff();
		_buff._target = p_target;
		_buff._push = p_push;
		_lst_quest_buff.Add(_buff);
	}

	/// <summary>
	/// The appearance ends after its time and reports it; the combat AI runs; a move order walks
	/// its path and reports the arrival.
	/// </summary>
	void Update()
	{
		_t_state += Time.deltaTime;
		if (StateID.ai_appearance == _state_ai && _t_appearance <= _t_state)
		{
			change_state_ai(StateID.ai_waiting);
			query_empty _cb = _cb_state;
			_cb_state = null;
			if (null != _cb)
			{
				_cb();
			}
		}
		update_ai();

		if (!_b_move || _b_dead)
		{
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, _v_move_target, _f_move_speed * Time.deltaTime);
		if (0.01f < (transform.position - _v_move_target).magnitude)
		{
			return;
		}
		if (0 < _lst_move_path.Count)
		{
			_lst_move_path.RemoveAt(0);
		}
		if (0 < _lst_move_path.Count)
		{
			_v_move_target = _lst_move_path[0];
			return;
		}
		_b_move = false;
		query_arrive_with_con _cb_move = _cb_arrive;
		_cb_arrive = null;
		if (null != _cb_move)
		{
			_cb_move(this, e_event_move._e_arrive, transform.position);
		}
	}
}
