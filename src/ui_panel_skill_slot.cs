using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The selected character's skill slots on the HUD: a slot a skill; a slot's click uses its skill.
/// It follows the player's new pick of a hero.
/// </summary>
public class ui_panel_skill_slot : ui_panel_base
{
	public obj_container _con;	// whose skills the slots show
	public List<ui_skill_slot_base> _lst_slot = new List<ui_skill_slot_base>();
	obj_container _sel;	// the player's selection last seen

	public override void start_panel()
	{
		_sel = mgr_input.singleton._con_seleted;
		set_con(_con);
		base.start_panel();
	}

	void Update()
	{
		if (_sel != mgr_input.singleton._con_seleted)
		{
			_sel = mgr_input.singleton._con_seleted;
			if (null != _sel && e_friendship._e_friend == _sel.get_friend_ship())
			{
				set_con(_sel);
			}
		}
		foreach (ui_skill_slot_base _slot in _lst_slot)
		{
			_slot.refresh();
		}
	}

	void set_con(obj_container p_con)
	{
		_con = p_con;
		foreach (ui_skill_slot_base _slot in _lst_slot)
		{
			Destroy(_slot.gameObject);
		}
		_lst_slot.Clear();
		if (null == _con)
		{
			return;
		}
		foreach (char_skill _skill in _con._lst_skill)
		{
			ui_skill_slot_base _slot = NGUITools.AddChild(gameObject, mgr_gui.singleton._prefab_ui_skill_slot_type2.gameObject).GetComponent<ui_skill_slot_base>();
			_slot.set_info(this, _skill);
			_lst_slot.Add(_slot);
		}
	}

	/// <summary>
	/// The slot's skill is used when it is ready; the tutorial hears of it (the character's index
	/// in the active team, and the panel's callback).
	/// </summary>
	public void on_click_slot(ui_skill_slot_base p_slot)
	{
		if (null == _con || !_con.request_skill(p_slot._skill))
		{
			return;
		}
		int _idx = mgr_obj.singleton.get_self_control().get_active_avatar_team()._lst_member.IndexOf(_con);
		if (0 <= _idx)
		{
			mgr_gui.singleton.set_enable_skill_use(_idx + 1, true);
		}
		on_callback();
	}
}
