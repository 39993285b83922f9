using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's characters and the player's own control.
/// </summary>
public class mgr_obj : MonoBehaviour
{
	public obj_control _ctl_self;
	/// <summary>
	/// The characters' parent, kept with the managers across scene loads.
	/// </summary>
	public GameObject _root_game;
	public Dictionary<int, obj_container> _dic_container = new Dictionary<int, obj_container>();
	public bool _b_view_hud_char_info = true;
	public bool _b_view_main_char_info_3d = false;
	public bool _b_active_char_ui_info = true;
	/// <summary>
	/// The characters on the player's side and on the enemy side of the battle.
	/// </summary>
	public List<obj_container> _lst_friend = new List<obj_container>();
	public List<obj_container> _lst_enemy = new List<obj_container>();
	/// <summary>
	/// Skills charge their cost by time (true) or by points (false).
	/// </summary>
	public bool _b_skill_cool_time;
	/// <summary>
	/// The quest's choice of the characters' other material, for characters made later.
	/// </summary>
	public bool _b_change_mtl;

	private static mgr_obj m_singleton = null;

	public static mgr_obj singleton
	{
		get
		{
			return m_singleton;
		}
	}

	void Awake()
	{
		m_singleton = this;
		_root_game = new GameObject("root_game");
		_root_game.transform.parent = transform;
	}

	/// <summary>
	/// The player's own control, made when the player's state has come from the server.
	/// </summary>
	public obj_control create_self_control()
	{
		if (null == _ctl_self)
		{
			GameObject go = new GameObject("ctl_self");
			go.transform.parent = _root_game.transform;
			_ctl_self = go.AddComponent<obj_control>();
		}
		return _ctl_self;
	}

	/// <summary>
	/// A character of an avatar row under p_parent, with a new cid and its attack positions; its
	/// stats at level 1 until its record is given.
	/// </summary>
	public obj_container create_char(int p_avatar_table_index, GameObject p_parent)
	{
		GameObject go = new GameObject("char_" + p_avatar_table_index);
		go.transform.parent = p_parent.transform;
		obj_container con = go.AddComponent<obj_container>();
		con._char._cid = mgr_inven.singleton._gen_id_char.get_id();
		con._char.set_info(p_avatar_table_index);
		con.calc_level(false);
		con._b_change_mtl = _b_change_mtl;
		create_attack_lock(con);
		_dic_container[con.get_cid()] = con;
		return con;
	}

	/// <summary>
	/// The positions its attackers take around a character: ahead, right, behind, left.
	/// </summary>
	void create_attack_lock(obj_container p_con)
	{
		GameObject go = new GameObject("attack_lock");
		go.SetActive(false);
		go.transform.parent = p_con.transform;
		go.transform.localPosition = Vector3.zero;
		obj_attack_lock attack_lock = go.AddComponent<obj_attack_lock>();
		foreach (Vector3 pos in new Vector3[] { Vector3.forward, Vector3.right, Vector3.back, Vector3.left })
		{
			Transform tf = new GameObject("pos_" + attack_lock._lst_pos.Count).transform;
			tf.parent = go.transform;
			tf.localPosition = pos * 1.2f;
			attack_lock._lst_pos.Add(tf);
		}
		go.SetActive(true);
		attack_lock.set_owner(p_con);
		p_con._attack_lock = attack_lock;
	}

	public obj_container find_container_obj_by_cid(int p_cid)
	{
		obj_container con = null;
		_dic_container.TryGetValue(p_cid, out con);
		return con;
	}

	/// <summary>
	/// Destroys the character and hands its cid back; p_b_remove_inven also takes it out of the
	/// player's inventory.
	/// </summary>
	public void remove_container_obj_by_cid(int p_cid, bool p_b_remove_inven)
	{
		obj_container con = find_container_obj_by_cid(p_cid);
		if (null == con)
		{
			return;
		}
		_dic_container.Remove(p_cid);
		if (p_b_remove_inven)
		{
			mgr_inven.singleton.remove_char(obj_control.get_user_aid(), p_cid);
		}
		mgr_inven.singleton._gen_id_char.return_id(p_cid);
		Destroy(con.gameObject);
	}

	/// <summary>
	/// Loads a UI atlas (table_resource id) and hands it to p_callback on the next frame; false
	/// for an unknown id.
	/// </summary>
	public bool load_ui_atlas(int p_res, query_async_load p_callback)
	{
		if (null == table_resource.singleton.find_info(p_res))
		{
			return false;
		}
		StartCoroutine(co_load_ui_atlas(p_res, false, p_callback));
		return true;
	}

	public bool load_ui_atlas_lu(int p_res, query_async_load p_callback)
	{
		if (null == table_resource.singleton.find_info(p_res))
		{
			return false;
		}
		StartCoroutine(co_load_ui_atlas(p_res, true, p_callback));
		return true;
	}

	IEnumerator co_load_ui_atlas(int p_res, bool p_b_lu, query_async_load p_callback)
	{
		yield return null;
		UIAtlas atlas = p_b_lu ? mgr_gui.singleton.get_ui_atlas_lu(p_res) : mgr_gui.singleton.get_ui_atlas(p_res);
		if (null != p_callback)
		{
			p_callback(atlas);
		}
	}

	public obj_container get_obj_by_cid(int p_cid)
	{
		return find_container_obj_by_cid(p_cid);
	}

	/// <summary>
	/// An effect (table_resource id) placed at p_pos under p_parent; null for an unknown id.
	/// </summary>
	public GameObject create_effect(int p_res, Vector3 p_pos, Quaternion p_rot, GameObject p_parent)
	{
		data_resource _res = table_resource.singleton.find_info(p_res);
		if (null == _res)
		{
			return null;
		}
		GameObject _go = Object.Instantiate(mgr_resource.singleton.Load(_res._bundle_name, _res._name), p_pos, p_rot) as GameObject;
		if (null != _go && null != p_parent)
		{
			_go.transform.parent = p_parent.transform;
		}
		return _go;
	}

	/// <summary>
	/// Loads a resource (an effect) and places it on the next frame, as an asynchronous load would.
	/// </summary>
	public void load_async_res(e_res_type p_type, int p_res, Vector3 p_scale, Vector3 p_pos, Quaternion p_rot, GameObject p_parent)
	{
		StartCoroutine(co_load_async_res(p_res, p_scale, p_pos, p_rot, p_parent));
	}

	IEnumerator co_load_async_res(int p_res, Vector3 p_scale, Vector3 p_pos, Quaternion p_rot, GameObject p_parent)
	{
		yield return null;
		GameObject _go = create_effect(p_res, p_pos, p_rot, p_parent);
		if (null != _go)
		{
			_go.transform.localScale = p_scale;
		}
	}

	public obj_control get_self_control()
	{
		return _ctl_self;
	}

	public void view_hud_char_info(bool p_val)
	{
		_b_view_hud_char_info = p_val;
	}

	public void view_main_char_info_3d(bool p_val)
	{
		_b_view_main_char_info_3d = p_val;
	}

	public void active_char_ui_info(bool p_val)
	{
		_b_active_char_ui_info = p_val;
	}

	/// <summary>
	/// The player's own team takes the AI state p_state.
	/// </summary>
	public void change_state_ai_self(StateID p_state)
	{
		if (null != _ctl_self)
		{
			_ctl_self.change_state_ai(p_state);
		}
	}
}
