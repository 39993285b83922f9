using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tutorial's state: whether a tutorial is running.
/// </summary>
public class mgr_prologue : MonoBehaviour
{
	public bool _b_isTutorial = false;
	/// <summary>
	/// The tutorial's step asks for a hero tap or drag, and whether a hero was selected.
	/// </summary>
	public bool _b_ReqSelectClickChar;
	public bool _b_ReqSelectDragChar;
	public bool _b_SelectChar;
	/// <summary>
	/// A skill was clicked on the HUD; the step that waits for it takes it.
	/// </summary>
	public bool _b_clickSkill;
	/// <summary>
	/// The player's characters cannot die while it is on.
	/// </summary>
	public bool _b_is_notdead_friend;

	private static mgr_prologue m_singleton = null;

	public static mgr_prologue singleton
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

	public bool is_Tutorial()
	{
		return _b_isTutorial;
	}

	public void reset_select_tut_team()
	{
		_b_SelectChar = false;
	}

	public void set_Tutorial(bool p_val)
	{
		_b_isTutorial = p_val;
	}

	public bool is_selectChar()
	{
		return _b_SelectChar;
	}

	/// <summary>
	/// The step asks for a hero picked by a drag; true once one was, which ends the request.
	/// </summary>
	public bool is_selectDragChar()
	{
		_b_ReqSelectDragChar = !_b_SelectChar;
		return _b_SelectChar;
	}

	/// <summary>
	/// The step asks for a hero picked by a tap; true once one was, which ends the request.
	/// </summary>
	public bool is_selectClickChar()
	{
		_b_ReqSelectClickChar = !_b_SelectChar;
		return _b_SelectChar;
	}

	/// <summary>
	/// True once a skill was clicked since the last ask.
	/// </summary>
	public bool is_clickSkill()
	{
		bool _ret = _b_clickSkill;
		_b_clickSkill = false;
		return _ret;
	}

	/// <summary>
	/// The characters of enemy row p_code on the side p_friendship die.
	/// </summary>
	public void set_dead_npc(int p_code, e_friendship p_friendship)
	{
		foreach (obj_container _con in new List<obj_container>(mgr_obj.singleton._dic_container.Values))
		{
			info_enemy _info = _con.get_enemy_data();
			if (_con.get_friend_ship() == p_friendship && null != _info && _info.info_id == p_code)
			{
				_con.apply_dead();
			}
		}
	}

	/// <summary>
	/// The player's living characters that have the skill p_code use it on their targets.
	/// </summary>
	public void use_skill(int p_code)
	{
		obj_control _ctl = mgr_obj.singleton.get_self_control();
		if (null == _ctl)
		{
			return;
		}
		foreach (obj_container _con in _ctl.get_active_avatar_team()._lst_member)
		{
			if (null != _con && !_con.is_dead() && null != _con.find_skill(p_code))
			{
				_con.apply_skill(p_code, _con.get_target(), StateID.ai_use_skill);
			}
		}
	}
}
