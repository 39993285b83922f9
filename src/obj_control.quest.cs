using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a quest's steps do to the player's active team: placing, showing, moving, states,
/// animations, skill waits, the material, and a team of created friends in its place.
/// </summary>
public partial class obj_control
{
	/// <summary>
	/// The player's own team while created friends stand in for it.
	/// </summary>
	obj_avatar_team _team_before_friend;

	/// <summary>
	/// Each member stops and faces forward, before it is placed again.
	/// </summary>
	public void set_active_team_init_transform()
	{
		foreach (obj_container _con in _active_team._lst_member)
		{
			if (null != _con)
			{
				_con.reset_move();
				_con.transform.rotation = Quaternion.identity;
			}
		}
	}

	/// <summary>
	/// The member in team slot p_slot stands at p_tf (the scene's position p_slot of group p_group).
	/// </summary>
	public void set_tf_active_team(int p_group, int p_slot, Transform p_tf)
	{
		obj_container _con = _active_team.get_avatar_container_from_team_slot(p_slot);
		if (null == _con || null == p_tf)
		{
			return;
		}
		_con.transform.position = p_tf.position;
		_con.transform.rotation = p_tf.rotation;
		_con.reset_move();
	}

	public void set_eanble_active_team(bool p_val)
	{
		foreach (obj_container _con in _active_team._lst_member)
		{
			if (null != _con)
			{
				_con.set_active(p_val);
			}
		}
	}

	/// <summary>
	/// The living members take the AI state p_state.
	/// </summary>
	public void change_state_ai(StateID p_state)
	{
		foreach (obj_container _con in _active_team._lst_member)
		{
			if (null != _con && !_con.is_dead())
			{
				_con.change_state_ai(p_state);
			}
		}
	}

	/// <summary>
	/// The living member in team slot p_slot walks through p_path (null: straight) to p_tf;
	/// p_callback hears its arrival.
	/// </summary>
	public void request_move_dt_by_path(int p_slot, List<Vector3> p_path, query_arrive_with_con p_callback, Transform p_tf)
	{
		obj_container _con = _active_team.get_avatar_container_from_team_slot(p_slot);
		if (null == _con || _con.is_dead() || null == p_tf)
		{
			return;
		}
		_con.request_move_path(p_path, p_tf.position, p_callback);
	}

	public void request_change_layer_active_team(int p_layer)
	{
		foreach (obj_container _con in _active_team._lst_member)
		{
			if (null != _con)
			{
				_con.gameObject.layer = p_layer;
			}
		}
	}

	/// <summary>
	/// The siege is fought by the active team: true when none of it lives.
	/// </summary>
	public bool is_dead_all_siege_team()
	{
		return _active_team.is_dead_all();
	}

	/// <summary>
	/// The member in the leader's slot (the first), null when it is empty or dead.
	/// </summary>
	public obj_container get_leader_active_team()
	{
		obj_container _con = _active_team.get_avatar_container_from_team_slot(0);
		return null == _con || _con.is_dead() ? null : _con;
	}

	public obj_container get_first_member_in_active_team()
	{
		return _active_team.get_first_member();
	}

	public int get_count_active_team_no_dead()
	{
		return _active_team.get_count_no_dead();
	}

	public void play_ani_self(e_anim p_ani, int p_idx, WrapMode p_mode, float p_speed)
	{
		foreach (obj_container _con in _active_team._lst_member)
		{
			if (null != _con && !_con.is_dead())
			{
				_con.play_ani_rand(p_ani, p_mode, p_speed, 0f);
			}
		}
	}

	/// <summary>
	/// The member in team slot p_slot comes back at the scene's position p_slot of group p_group.
	/// </summary>
	public void set_respawn_info(int p_group, int p_slot)
	{
		obj_container _con = _active_team.get_avatar_container_from_team_slot(p_slot);
		if (null != _con)
		{
			_con._respawn_tf_group = p_group;
			_con._respawn_tf_idx = p_slot;
		}
	}

	public void request_skill_wait(bool p_val)
	{
		foreach (obj_container _con in _active_team._lst_member)
		{
			if (null != _con)
			{
				_con.request_skill_wait(p_val);
			}
		}
	}

	/// <summary>
	/// The members wear their other material (p_val) or their own.
	/// </summary>
	public void request_change_mtl(bool p_val)
	{
		foreach (obj_container _con in _active_team._lst_member)
		{
			if (null != _con)
			{
				_con._b_change_mtl = p_val;
			}
		}
	}

	/// <summary>
	/// The created friends p_lst become the team the player controls, in their order; the
	/// player's own team waits for return_friend_active_team.
	/// </summary>
	public void build_friend_team(ref List<obj_container> p_lst)
	{
		if (null == _team_before_friend)
		{
			_team_before_friend = _active_team;
		}
		_active_team = new obj_avatar_team(p_lst);
		for (int i = 0; i < p_lst.Count; ++i)
		{
			if (null != p_lst[i])
			{
				p_lst[i]._ava_slot_index = i;
				p_lst[i]._b_control_by_user = true;
			}
		}
	}

	/// <summary>
	/// The player's own team is the active team again.
	/// </summary>
	public void return_friend_active_team()
	{
		if (null == _team_before_friend)
		{
			return;
		}
		foreach (obj_container _con in _active_team._lst_member)
		{
			if (null != _con)
			{
				_con._b_control_by_user = false;
			}
		}
		_active_team = _team_before_friend;
		_team_before_friend = null;
	}
}
