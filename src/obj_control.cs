using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The player's control over a team of characters, and the player's own avatars: each avatar
/// of the player's state is a character in the player's inventory.
/// </summary>
public partial class obj_control : MonoBehaviour
{
	public GameObject[] _team_objs = new GameObject[0];
	public bool _b_uichar_3d_team;

	public void set_active_team(bool p_val)
	{
		foreach (GameObject _go in _team_objs)
		{
			_go.SetActive(p_val);
		}
	}

	public void set_uichar_3d_team(bool p_val)
	{
		_b_uichar_3d_team = p_val;
	}

	/// <summary>
	/// The account id the player's inventory is kept under.
	/// </summary>
	public static string get_user_aid()
	{
		return FenteRio.web.singleton._user_info._aid;
	}

	/// <summary>
	/// The player's avatars as characters of the inventory, brought up to the player's state
	/// first: a new avatar gets a character wearing its weapon, a changed one takes its new
	/// record, one the player no longer has leaves.
	/// </summary>
	public List<obj_container> get_avatar_container_list_from_inven()
	{
		FenteRio.user_info _user_info = FenteRio.web.singleton._user_info;
		string _aid = get_user_aid();
		data_item_inven _inven = mgr_inven.singleton.find_player_inven(_aid);
		if (null == _inven)
		{
			_inven = mgr_inven.singleton.create_inven(_aid);
		}

		Dictionary<ulong, obj_container> _by_id = new Dictionary<ulong, obj_container>();
		foreach (obj_container _con in new List<obj_container>(_inven._dic_char.Values))
		{
			FenteRio.st_avatar _st = _con.get_st_avatar_in_user_info();
			if (null == _st || !_user_info._st_avatar_list.Exists(delegate (FenteRio.st_avatar _a) { return _a._id == _st._id; }))
			{
				mgr_obj.singleton.remove_container_obj_by_cid(_con.get_cid(), true);
				continue;
			}
			_by_id[_st._id] = _con;
		}

		List<obj_container> _list = new List<obj_container>();
		foreach (FenteRio.st_avatar _st in _user_info._st_avatar_list)
		{
			obj_container _con;
			if (!_by_id.TryGetValue(_st._id, out _con))
			{
				_con = mgr_obj.singleton.create_char(_st._index, mgr_obj.singleton._root_game);
				_con.set_user_info(_user_info);
				mgr_inven.singleton.add_char(_aid, _con);
			}
			if (_con.get_st_avatar_in_user_info() != _st)
			{
				_con.set_st_avatar_in_user_info(_st);
				char_item _weapon = null;
				if (null != _st._st_equips._weapon_st_item)
				{
					_weapon = mgr_inven.singleton.create_and_add_item_from_st_item(_aid, _st._st_equips._weapon_st_item);
				}
				_con.change_weapon(_weapon);
				_con.calc_level(false);
			}
			_list.Add(_con);
		}
		return _list;
	}

	// The lobby: the player's heroes standing in the scene's hero slots, the swipe that turns
	// them, and the team the battle's selection works on.
	public List<obj_container> _lst_lobby_hero = new List<obj_container>();
	public obj_avatar_team _active_team = new obj_avatar_team();
	public bool _b_finish_avatar_loading;
	public bool _b_lobby_hero_move_start;
	public bool bMoveHero;
	public int ihero_move_Direction;
	public float mv_time;
	public float _f_swipe_rate = 0.01f;

	/// <summary>
	/// The player's avatars stand in the lobby scene's hero slots, each in the camera slot of its
	/// place, pickable on the character layer.
	/// </summary>
	public void load_lobby_avatars(db_scene p_scene)
	{
		_lst_lobby_hero.Clear();
		_active_team._lst_member.Clear();
		List<GameObject> _gos = new List<GameObject>();
		foreach (obj_container _con in get_avatar_container_list_from_inven())
		{
			if (_lst_lobby_hero.Count == p_scene._tf_hero_slot.Length)
			{
				break;
			}
			_con._lobby_camera_slot_id = _lst_lobby_hero.Count;
			_con._ava_slot_index = _lst_lobby_hero.Count;
			_con._b_control_by_user = true;
			_con.gameObject.layer = LayerMask.NameToLayer("layer_char");
			if (null == _con.GetComponent<BoxCollider>())
			{
				BoxCollider _box = _con.gameObject.AddComponent<BoxCollider>();
				_box.center = new Vector3(0f, 1f, 0f);
				_box.size = new Vector3(1f, 2f, 1f);
			}
			_con.transform.position = p_scene._tf_hero_slot[_con._lobby_camera_slot_id].position;
			_lst_lobby_hero.Add(_con);
			_active_team._lst_member.Add(_con);
			_gos.Add(_con.gameObject);
		}
		_team_objs = _gos.ToArray();
		_b_finish_avatar_loading = true;
	}

	public bool isFinishAvatarloading()
	{
		return _b_finish_avatar_loading;
	}

	public obj_avatar_team get_active_avatar_team()
	{
		return _active_team;
	}

	public void active_select_active_team(bool p_val)
	{
		foreach (obj_container _con in _active_team._lst_member)
		{
			_con.active_sel_player(p_val);
		}
	}

	public void rest_select_active_team()
	{
		active_select_active_team(false);
	}

	public void set_active_team_shadow(bool p_val)
	{
		foreach (obj_container _con in _active_team._lst_member)
		{
			_con.set_shadow(p_val);
		}
	}

	/// <summary>
	/// While a swipe goes on, the heroes follow the finger (p_dir 0: to the right).
	/// </summary>
	public void update_hero_position_for_movetouch(int p_dir, float p_dist)
	{
		db_scene _scene = mgr_loader.singleton._db_scene;
		Vector3 _v_offset = new Vector3((0 == p_dir ? 1f : -1f) * p_dist * _f_swipe_rate, 0f, 0f);
		foreach (obj_container _con in _lst_lobby_hero)
		{
			_con.transform.position = _scene._tf_hero_slot[_con._lobby_camera_slot_id].position + _v_offset;
		}
	}

	/// <summary>
	/// The swipe's end: a strong one (bMoveHero) turns the heroes one slot in ihero_move_Direction
	/// and gives the input back; a weak one puts them back in their slots.
	/// </summary>
	public void set_hero_position_for_movetouch()
	{
		db_scene _scene = mgr_loader.singleton._db_scene;
		int _count = _lst_lobby_hero.Count;
		if (bMoveHero && 0 < _count)
		{
			int _step = 0 == ihero_move_Direction ? 1 : _count - 1;
			foreach (obj_container _con in _lst_lobby_hero)
			{
				_con._lobby_camera_slot_id = (_con._lobby_camera_slot_id + _step) % _count;
			}
			mgr_input.singleton.set_lock_control(false);
		}
		foreach (obj_container _con in _lst_lobby_hero)
		{
			_con.transform.position = _scene._tf_hero_slot[_con._lobby_camera_slot_id].position;
		}
		_b_lobby_hero_move_start = false;
		bMoveHero = false;
	}
}
