using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quests of the scene and the one being played, and what their steps act on: the battle's
/// sides (mgr_obj's friend and enemy lists), the PvP and crusader teams, the moves sent to the
/// scene's team positions, the step's triggers, and the quest's start and end (and the hidden
/// dungeon's end) at the server.
/// </summary>
public class mgr_quest : MonoBehaviour
{
	public obj_quest _active_quest;
	public obj_quest _active_tut;	// the tutorial quest played alongside
	public obj_container _boss;	// the stage's boss, once spawned
	public obj_avatar_team _team_enemy_crusader;	// the enemy team of a crusader stage
	public List<qt_team_data> _lst_team_data = new List<qt_team_data>();	// the PvP teams by index
	public List<obj_container> _lst_inst_create = new List<obj_container>();	// created by the step's creation
	public prev_data _prev_data_for_result = new prev_data();
	public Color _rim_color = Color.white;	// the characters' rim light
	public float _rim_alpha = 1f;

	/// <summary>
	/// The player's data before the quest, which its result compares against.
	/// </summary>
	public class prev_data
	{
		public util_user_data.user_data _user_data = new util_user_data.user_data();
	}

	private static mgr_quest m_singleton = null;

	public static mgr_quest singleton
	{
		get
		{
			return m_singleton;
		}
	}

	void Awake()
	{
		m_singleton = this;
	}

	public obj_quest get_active()
	{
		return _active_quest;
	}

	public obj_container get_boss()
	{
		return _boss;
	}

	List<obj_container> get_list(e_friendship p_friendship)
	{
		if (e_friendship._e_enemy == p_friendship)
		{
			return mgr_obj.singleton._lst_enemy;
		}
		if (e_friendship._e_friend == p_friendship)
		{
			return mgr_obj.singleton._lst_friend;
		}
		return new List<obj_container>();
	}

	/// <summary>
	/// Adds the side's characters to p_lst; false when it has none.
	/// </summary>
	public bool get_char_all_by_friendship(e_friendship p_friendship, ref List<obj_container> p_lst)
	{
		int _before = p_lst.Count;
		foreach (obj_container _con in get_list(p_friendship))
		{
			if (null != _con)
			{
				p_lst.Add(_con);
			}
		}
		return _before < p_lst.Count;
	}

	/// <summary>
	/// Adds the side's living characters to p_lst; false when none lives.
	/// </summary>
	public bool get_char_no_dead_by_friendship(e_friendship p_friendship, ref List<obj_container> p_lst)
	{
		int _before = p_lst.Count;
		foreach (obj_container _con in get_list(p_friendship))
		{
			if (null != _con && !_con.is_dead())
			{
				p_lst.Add(_con);
			}
		}
		return _before < p_lst.Count;
	}

	public bool is_dead_all_enemy()
	{
		foreach (obj_container _con in mgr_obj.singleton._lst_enemy)
		{
			if (null != _con && !_con.is_dead())
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The living enemy made from table_enemy's p_enemy_id, null when none.
	/// </summary>
	public obj_container get_enemy_by_enemy_id(int p_enemy_id)
	{
		foreach (obj_container _con in mgr_obj.singleton._lst_enemy)
		{
			if (null != _con && !_con.is_dead() && null != _con.get_enemy_data() && _con.get_enemy_data().info_id == p_enemy_id)
			{
				return _con;
			}
		}
		return null;
	}

	/// <summary>
	/// The side's living characters take the AI state p_state.
	/// </summary>
	public void change_state_by_friendship(StateID p_state, e_friendship p_friendship)
	{
		foreach (obj_container _con in get_list(p_friendship))
		{
			if (null != _con && !_con.is_dead())
			{
				_con.change_state_ai(p_state);
			}
		}
	}

	public void play_ani_friendship_no_dead(e_friendship p_friendship, e_anim p_ani, int p_index, WrapMode p_mode, float p_speed)
	{
		foreach (obj_container _con in get_list(p_friendship))
		{
			if (null != _con && !_con.is_dead())
			{
				_con.play_ani_rand(p_ani, p_mode, p_speed, 0f);
			}
		}
	}

	/// <summary>
	/// The side's characters leave the game.
	/// </summary>
	public void remove_char_by_friendship(e_friendship p_friendship)
	{
		List<obj_container> _lst = get_list(p_friendship);
		foreach (obj_container _con in _lst.ToArray())
		{
			if (null != _con)
			{
				mgr_obj.singleton.remove_container_obj_by_cid(_con.get_cid(), false);
			}
		}
		_lst.Clear();
		if (e_friendship._e_enemy == p_friendship)
		{
			_boss = null;
		}
	}

	public void clear_all_avatar()
	{
		remove_char_by_friendship(e_friendship._e_enemy);
		remove_char_by_friendship(e_friendship._e_friend);
	}

	public qt_team_data get_qt_team_data(int p_idx)
	{
		if (p_idx < 0 || _lst_team_data.Count <= p_idx)
		{
			return null;
		}
		return _lst_team_data[p_idx];
	}

	/// <summary>
	/// The PvP team p_idx's characters leave the game; the team stays, empty.
	/// </summary>
	public void clear_team_pvp_by_idx(int p_idx)
	{
		qt_team_data _data = get_qt_team_data(p_idx);
		if (null == _data)
		{
			return;
		}
		foreach (obj_container _con in _data._lst_con)
		{
			if (null != _con)
			{
				mgr_obj.singleton._lst_enemy.Remove(_con);
				mgr_obj.singleton.remove_container_obj_by_cid(_con.get_cid(), false);
			}
		}
		_data._lst_con.Clear();
	}

	/// <summary>
	/// The side's living characters walk to the team positions p_tf_group (a slot each, in list
	/// order); p_query hears each arrival. Returns how many were sent.
	/// </summary>
	public int request_move(int p_tf_group, e_friendship p_friendship, query_arrive_with_con p_query)
	{
		return move_side(p_tf_group, p_friendship, p_query, false);
	}

	/// <summary>
	/// As request_move, for the side's characters outside the player's team (the player's control
	/// moves its own team along the path).
	/// </summary>
	public void request_move_path(int p_tf_group, e_friendship p_friendship, query_arrive_with_con p_query)
	{
		move_side(p_tf_group, p_friendship, p_query, true);
	}

	int move_side(int p_tf_group, e_friendship p_friendship, query_arrive_with_con p_query, bool p_b_skip_team)
	{
		db_scene _scene = mgr_loader.singleton._db_scene;
		if (null == _scene)
		{
			return 0;
		}
		obj_control _ctl = mgr_obj.singleton.get_self_control();
		obj_avatar_team _team = null == _ctl ? null : _ctl.get_active_avatar_team();
		int _slot = 0;
		foreach (obj_container _con in get_list(p_friendship))
		{
			if (null == _con || _con.is_dead() || (p_b_skip_team && null != _team && _team._lst_member.Contains(_con)))
			{
				continue;
			}
			Transform _tf = _scene.get_team_pos(p_tf_group, _slot);
			if (null == _tf)
			{
				break;
			}
			_con.request_move_path(null, _tf.position, p_query);
			++_slot;
		}
		return _slot;
	}

	public void set_rim_color(Color p_color)
	{
		_rim_color = p_color;
	}

	public void set_rim_alpha(float p_alpha)
	{
		_rim_alpha = p_alpha;
	}

	/// <summary>
	/// The items dropped on the field go at once.
	/// </summary>
	public void clear_all_drop_item_eff()
	{
		foreach (obj_drop_item _item in FindObjectsOfType<obj_drop_item>())
		{
			_item.request_force_disappear();
		}
	}

	/// <summary>
	/// A step's trigger (table_resource p_res_idx) at the scene's team position p_tf_group,
	/// p_tf_index; it goes with the scene.
	/// </summary>
	public qt_trigger create_qt_trigger(int p_res_idx, int p_tf_group, int p_tf_index)
	{
		GameObject _go = create_trigger_obj(p_res_idx, p_tf_group, p_tf_index);
		qt_trigger _trg = _go.GetComponent<qt_trigger>();
		return null == _trg ? _go.AddComponent<qt_trigger>() : _trg;
	}

	public qt_trigger_dir create_qt_trigger_dir(int p_res_idx, int p_tf_group, int p_tf_index)
	{
		GameObject _go = create_trigger_obj(p_res_idx, p_tf_group, p_tf_index);
		qt_trigger_dir _trg = _go.GetComponent<qt_trigger_dir>();
		return null == _trg ? _go.AddComponent<qt_trigger_dir>() : _trg;
	}

	GameObject create_trigger_obj(int p_res_idx, int p_tf_group, int p_tf_index)
	{
		db_scene _scene = mgr_loader.singleton._db_scene;
		Transform _tf = null == _scene ? null : _scene.get_team_pos(p_tf_group, p_tf_index);
		Vector3 _pos = null == _tf ? Vector3.zero : _tf.position;
		GameObject _parent = null == _scene ? null : _scene.gameObject;
		GameObject _go = mgr_obj.singleton.create_effect(p_res_idx, _pos, Quaternion.identity, _parent);
		if (null == _go)
		{
			// no art: a bare trigger box
			_go = new GameObject("qt_trigger_" + p_res_idx);
			_go.AddComponent<BoxCollider>();
			_go.transform.position = _pos;
			if (null != _parent)
			{
				_go.transform.parent = _parent.transform;
			}
		}
		return _go;
	}

	/// <summary>
	/// Starts the quest p_quest_id at the server, which takes its entry's cost; p_query runs once
	/// the server has let it start (a refusal is shown by the web).
	/// </summary>
	public void request_quest_start(int p_quest_id, query_empty p_query)
	{
		FenteRio.web.singleton.send_quest_start_req((uint)p_quest_id, delegate (object[] p_parameters)
		{
			if ((bool)p_parameters[0] && null != p_query)
			{
				p_query();
			}
		});
	}

	/// <summary>
	/// Ends the quest p_quest_id at the server with p_end_type; its reply goes to p_query_rep,
	/// then p_query; p_b_remove_quest: the active quest ends with it.
	/// </summary>
	public void request_quest_end(int p_quest_id, FenteRio.e_quest_end_type p_end_type, query_quest_end p_query_rep, query_empty p_query, bool p_b_remove_quest)
	{
		FenteRio.web.singleton.send_quest_end_req((uint)p_quest_id, p_end_type, delegate (object[] p_parameters)
		{
			if (null != p_query_rep && 1 < p_parameters.Length && (bool)p_parameters[0])
			{
				p_query_rep((FenteRio.packet_quest_end.response)p_parameters[1]);
			}
			end_reply(p_query, p_b_remove_quest);
		});
	}

	void end_reply(query_empty p_query, bool p_b_remove_quest)
	{
		if (null != p_query)
		{
			p_query();
		}
		if (p_b_remove_quest && null != _active_quest)
		{
			_active_quest.change_state(StateID.qt_remove_quest);
		}
	}

	/// <summary>
	/// Ends the hidden dungeon p_quest_id at the server (p_b_clear: cleared); its reply goes to
	/// p_query_rep, then p_query; p_b_remove_quest: the active quest ends with it.
	/// </summary>
	public void request_hidden_dungeon_end(int p_quest_id, bool p_b_clear, query_hidden_quest_end p_query_rep, query_empty p_query, bool p_b_remove_quest)
	{
		FenteRio.web.singleton.send_hidden_dungeon_end_req((uint)p_quest_id, p_b_clear ? 1u : 0u, delegate (object[] p_parameters)
		{
			if (null != p_query_rep && 1 < p_parameters.Length && (bool)p_parameters[0])
			{
				p_query_rep((FenteRio.packet_hidden_dungeon_end.response)p_parameters[1]);
			}
			end_reply(p_query, p_b_remove_quest);
		});
	}
}
