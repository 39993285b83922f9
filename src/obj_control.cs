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
}
