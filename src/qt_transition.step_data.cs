using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A step's data and what its conditions act through: the condition lists, the quest that owns
/// it, the deaths counted while it is the quest's current step, the characters its creations
/// place, and the objects it made for itself (gone when the step ends).
/// </summary>
public partial class qt_transition : MonoBehaviour
{
	public qt_condi[] _condi = new qt_condi[0];	// checked by check_rule
	public qt_condi[] _fail_condi = new qt_condi[0];	// checked by check_fail
	public qt_condi[] _condi_p_complete = new qt_condi[0];	// checked by check_complete
	public obj_quest _owner;
	public query_dgs_load _cb_dgs_load;	// a dialog condition asks mgr_dgs only when it is set

	// deaths while the step runs
	public int _cnt_enemy;
	public int _cnt_friend;
	public List<perform_result> _lst_perform_result = new List<perform_result>();

	// work lists the conditions fill and clear
	public List<obj_container> _lst_temp = new List<obj_container>();
	public List<obj_container> _lst_req_temp = new List<obj_container>();
	public List<obj_container> _lst_add_buff_con = new List<obj_container>();
	public List<info_enemy_package> _lst_enemy_package = new List<info_enemy_package>();

	List<GameObject> _lst_delete = new List<GameObject>();
	HashSet<obj_container> _set_dead = new HashSet<obj_container>();	// deaths already seen
	bool _b_active;

	/// <summary>
	/// While it is its quest's current step, counts the deaths (those before it began don't
	/// count); once it no longer is, what it made for itself goes.
	/// </summary>
	void Update()
	{
		if (null == _owner)
		{
			_owner = GetComponentInParent<obj_quest>();
		}
		bool l_b_active = null != _owner && _owner.get_transition() == this;
		if (l_b_active)
		{
			count_dead(!_b_active);
		}
		else if (_b_active)
		{
			clear_delete();
		}
		_b_active = l_b_active;
	}

	void OnDestroy()
	{
		clear_delete();
	}

	void count_dead(bool p_b_seed)
	{
		if (null == mgr_obj.singleton)
		{
			return;
		}
		count_dead_in(mgr_obj.singleton._lst_enemy, p_b_seed);
		count_dead_in(mgr_obj.singleton._lst_friend, p_b_seed);
		obj_control l_ctl = mgr_obj.singleton.get_self_control();
		if (null != l_ctl && null != l_ctl.get_active_avatar_team())
		{
			count_dead_in(l_ctl.get_active_avatar_team()._lst_member, p_b_seed);
		}
	}

	void count_dead_in(List<obj_container> p_lst, bool p_b_seed)
	{
		foreach (obj_container l_con in p_lst)
		{
			if (null == l_con || !l_con.is_dead() || !_set_dead.Add(l_con))
			{
				continue;
			}
			if (!p_b_seed)
			{
				add_dead(l_con);
			}
		}
	}

	/// <summary>
	/// p_con died during the step: its side's count, and an enemy's kills by its npc code.
	/// </summary>
	public void add_dead(obj_container p_con)
	{
		if (e_friendship._e_enemy == p_con.get_friend_ship())
		{
			++_cnt_enemy;
		}
		else
		{
			++_cnt_friend;
		}
		info_enemy l_info = p_con.get_enemy_data();
		if (null != l_info)
		{
			add_perform_result(e_qt_condi._e_hunt, l_info.info_id, 1);
		}
	}

	public void add_perform_result(e_qt_condi p_type, int p_code, int p_count)
	{
		perform_result l_result = get_perform_result(p_type, p_code);
		if (null == l_result)
		{
			l_result = new perform_result();
			l_result._type = p_type;
			l_result._code = p_code;
			_lst_perform_result.Add(l_result);
		}
		l_result._count += p_count;
	}

	/// <summary>
	/// What was done toward p_code by a condition of kind p_type, null when nothing yet.
	/// </summary>
	public perform_result get_perform_result(e_qt_condi p_type, int p_code)
	{
		foreach (perform_result l_result in _lst_perform_result)
		{
			if (l_result._type == p_type && l_result._code == p_code)
			{
				return l_result;
			}
		}
		return null;
	}

	public perform_result get_perform_result_by_npc_code(int p_code)
	{
		foreach (perform_result l_result in _lst_perform_result)
		{
			if (l_result._code == p_code)
			{
				return l_result;
			}
		}
		return null;
	}

	/// <summary>
	/// p_obj goes when the step ends.
	/// </summary>
	public void add_delete(GameObject p_obj)
	{
		_lst_delete.Add(p_obj);
	}

	public void clear_delete()
	{
		foreach (GameObject l_obj in _lst_delete)
		{
			if (null != l_obj)
			{
				Destroy(l_obj);
			}
		}
		_lst_delete.Clear();
	}

	/// <summary>
	/// The creation's next enemy (_lst_res by _count, else _res_idx) at its next position.
	/// </summary>
	void create_npc(qt_condi p_condi)
	{
		int l_tf_index = p_condi._count;
		if (0 < p_condi._lst_tf_index.Count)
		{
			l_tf_index = p_condi._lst_tf_index[p_condi._count % p_condi._lst_tf_index.Count];
		}
		spawn_npc(p_condi, l_tf_index);
	}

	/// <summary>
	/// As create_npc, at a random one of its positions (of the group's, when it lists none).
	/// </summary>
	void create_npc_rnd_pos(qt_condi p_condi)
	{
		int l_tf_index = 0;
		if (0 < p_condi._lst_tf_index.Count)
		{
			l_tf_index = p_condi._lst_tf_index[Random.Range(0, p_condi._lst_tf_index.Count)];
		}
		else
		{
			db_scene l_scene = get_scene();
			if (null != l_scene && 0 <= p_condi._tf_group && p_condi._tf_group < l_scene._tf_team_group.Length && null != l_scene._tf_team_group[p_condi._tf_group])
			{
				l_tf_index = Random.Range(0, l_scene._tf_team_group[p_condi._tf_group].childCount);
			}
		}
		spawn_npc(p_condi, l_tf_index);
	}

	void spawn_npc(qt_condi p_condi, int p_tf_index)
	{
		int l_enemy_id = p_condi._res_idx;
		if (0 < p_condi._lst_res.Count)
		{
			l_enemy_id = p_condi._lst_res[p_condi._count % p_condi._lst_res.Count];
		}
		info_enemy l_info = table_enemy.singleton.find_enemy(l_enemy_id);
		if (null == l_info)
		{
			Debug.Log(string.Format("{0}, {1} is not exist enemy", p_condi._type, l_enemy_id));
			return;
		}
		obj_container l_con = mgr_obj.singleton.create_char(l_info.info_avatar_id, mgr_obj.singleton._root_game);
		l_con._info_enemy = l_info;
		if (ZENVOVIA.e_enemy_type.NONE != l_info.info_enemy_type && ZENVOVIA.e_enemy_type.NORMAL != l_info.info_enemy_type)
		{
			mgr_quest.singleton._boss = l_con;
		}
		e_friendship l_side = e_friendship._e_friend == p_condi._e_friendship ? e_friendship._e_friend : e_friendship._e_enemy;
		place_char(p_condi, l_con, l_side, p_tf_index);
		l_con.change_state_ai(StateID.ai_appearance);
	}

	/// <summary>
	/// The PvP team's next member (team 0) comes in on the enemy side.
	/// </summary>
	void create_pvp_char(qt_condi p_condi)
	{
		create_team_member(p_condi, mgr_quest.singleton.get_qt_team_data(0));
	}

	/// <summary>
	/// The team-against-team enemy team _res_idx's next member comes in.
	/// </summary>
	void create_team_pvp_char(qt_condi p_condi)
	{
		create_team_member(p_condi, mgr_quest.singleton.get_qt_team_data(p_condi._res_idx));
	}

	void create_team_member(qt_condi p_condi, qt_team_data p_data)
	{
		if (null == p_data)
		{
			return;
		}
		obj_container l_con = p_condi._count < p_data._lst_con.Count ? p_data._lst_con[p_condi._count] : null;
		place_char(p_condi, l_con, e_friendship._e_enemy, p_condi._count);
	}

	/// <summary>
	/// The player's PvP team _res_idx's next member (its empty slots skipped) comes in.
	/// </summary>
	void create_team_pvp_my_char(qt_condi p_condi)
	{
		obj_control l_ctl = mgr_obj.singleton.get_self_control();
		obj_avatar_team l_team = null == l_ctl ? null : l_ctl.get_team_pvp_by_idx(p_condi._res_idx);
		if (null == l_team)
		{
			return;
		}
		int l_idx = 0;
		foreach (obj_container l_con in l_team._lst_member)
		{
			if (null != l_con && l_idx++ == p_condi._count)
			{
				place_char(p_condi, l_con, e_friendship._e_friend, p_condi._count);
				return;
			}
		}
	}

	/// <summary>
	/// The crusader enemy team's next living member comes in.
	/// </summary>
	void create_crusader_char(qt_condi p_condi)
	{
		obj_avatar_team l_team = mgr_quest.singleton._team_enemy_crusader;
		if (null != l_team)
		{
			place_char(p_condi, get_no_dead(l_team, p_condi._count), e_friendship._e_enemy, p_condi._count);
		}
	}

	/// <summary>
	/// The player's active team's next living member comes in.
	/// </summary>
	void create_crusader_my_char(qt_condi p_condi)
	{
		obj_control l_ctl = mgr_obj.singleton.get_self_control();
		if (null != l_ctl)
		{
			place_char(p_condi, get_no_dead(l_ctl.get_active_avatar_team(), p_condi._count), e_friendship._e_friend, p_condi._count);
		}
	}

	static obj_container get_no_dead(obj_avatar_team p_team, int p_nth)
	{
		foreach (obj_container l_con in p_team._lst_member)
		{
			if (null != l_con && !l_con.is_dead() && 0 == p_nth--)
			{
				return l_con;
			}
		}
		return null;
	}

	/// <summary>
	/// p_con stands at the step's position p_tf_index of its group on side p_friendship with its
	/// skills and counts as created; an empty slot (null) counts too, keeping the created list in
	/// slot order.
	/// </summary>
	void place_char(qt_condi p_condi, obj_container p_con, e_friendship p_friendship, int p_tf_index)
	{
		p_condi._lst_comp_con.Add(p_con);
		if (null == p_con)
		{
			return;
		}
		db_scene l_scene = get_scene();
		Transform l_tf = null == l_scene ? null : l_scene.get_team_pos(p_condi._tf_group, p_tf_index);
		p_con.set_active(true);
		p_con.reset_move();
		if (null != l_tf)
		{
			p_con.transform.position = l_tf.position;
			p_con.transform.rotation = l_tf.rotation;
		}
		p_con._respawn_tf_group = p_condi._tf_group;
		p_con._respawn_tf_idx = p_tf_index;
		p_con._friend_ship = p_friendship;
		// pickable as the lobby's heroes are: an enemy on the enemy layer, a friend on the character layer
		p_con.gameObject.layer = LayerMask.NameToLayer(e_friendship._e_enemy == p_friendship ? "layer_enemy" : "layer_char");
		if (null == p_con.GetComponent<BoxCollider>())
		{
			BoxCollider l_box = p_con.gameObject.AddComponent<BoxCollider>();
			l_box.center = new Vector3(0f, 1f, 0f);
			l_box.size = new Vector3(1f, 2f, 1f);
		}
		p_con.load_skill();
		List<obj_container> l_lst = e_friendship._e_enemy == p_friendship ? mgr_obj.singleton._lst_enemy : mgr_obj.singleton._lst_friend;
		if (!l_lst.Contains(p_con))
		{
			l_lst.Add(p_con);
		}
		mgr_quest.singleton._lst_inst_create.Add(p_con);
	}

	static db_scene get_scene()
	{
		return null == mgr_loader.singleton ? null : mgr_loader.singleton._db_scene;
	}

	/// <summary>
	/// The side p_friendship's team p_idx has won: someone of it lives and no one of the other
	/// side's team p_idx does (a missing team has no one living).
	/// </summary>
	public bool is_win_team_pvp(e_friendship p_friendship, int p_idx)
	{
		qt_team_data l_data = mgr_quest.singleton.get_qt_team_data(p_idx);
		bool l_b_enemy_lives = null != l_data && is_any_alive(l_data._lst_con);
		obj_control l_ctl = mgr_obj.singleton.get_self_control();
		obj_avatar_team l_team = null == l_ctl ? null : l_ctl.get_team_pvp_by_idx(p_idx);
		bool l_b_friend_lives = null != l_team && is_any_alive(l_team._lst_member);
		if (e_friendship._e_enemy == p_friendship)
		{
			return l_b_enemy_lives && !l_b_friend_lives;
		}
		return l_b_friend_lives && !l_b_enemy_lives;
	}

	static bool is_any_alive(List<obj_container> p_lst)
	{
		foreach (obj_container l_con in p_lst)
		{
			if (null != l_con && !l_con.is_dead())
			{
				return true;
			}
		}
		return false;
	}
}
