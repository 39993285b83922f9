using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The owned avatar list in full, from the avatar info: the player's avatars in the saved order,
/// then empty slots up to the slot count, the last one offering more slots. Choosing an avatar
/// shows it in the avatar info.
/// </summary>
public class ui_panel_own_avatar : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_own_avatar"; }

	public UIDragScrollViewListVertical _list;
	public UILabel _label_avatar_count_value;
	public int _max_number_of_ui_slot_in_view = 4;

	ui_panel_avatar_info _parent;

	public void initialize_before_first_update(ui_panel_avatar_info p_parent)
	{
		_parent = p_parent;
	}

	public override void start()
	{
		base.start();
		_list.initialize(_max_number_of_ui_slot_in_view);
		update_ui__avatar_list();
	}

	public override void finish()
	{
		_list.finalize();
		base.finish();
	}

	void update_ui__avatar_list()
	{
		List<obj_container> avatars = ui_panel_avatar_info.get_sorted_avatar_list();
		int max_count = (int)FenteRio.web.singleton._user_info._max_avatar_slot_count;
		List<object> data_list = new List<object>();
		for (int i = 0; i < Mathf.Max(max_count, avatars.Count); i++)
		{
			util_avatar_slot_info slot_info = new util_avatar_slot_info();
			if (i < avatars.Count)
			{
				slot_info.set_data__container(avatars[i]);
				slot_info.set_on_click_event(this, "on_click_avatar_slot");
			}
			slot_info.set_is_last_slot(i == max_count - 1);
			data_list.Add(slot_info);
		}
		_list.make_list(data_list);
		_label_avatar_count_value.text = string.Format("{0}/{1}", avatars.Count, max_count);
	}

	/// <summary>
	/// The clicked list slot's avatar becomes the avatar info's, and the list goes back to it.
	/// </summary>
	public void on_click_avatar_slot()
	{
		ui_avatar_list_slot__normal normal = UIEventTrigger.current.GetComponentInParent<ui_avatar_list_slot__normal>();
		util_avatar_slot_info slot_info = null != normal ? normal.get_avatar_slot_info() : UIEventTrigger.current.GetComponentInParent<ui_avatar_list_slot__detail>().get_avatar_slot_info();
		_parent.set_orig_avatar(slot_info.get_obj_container());
		mgr_gui.singleton.request_finish_current_ui_panel__to_back();
	}

	public void on_click_back()
	{
		mgr_gui.singleton.request_finish_current_ui_panel__to_back();
	}
}
