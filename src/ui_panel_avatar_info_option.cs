/*
 * Keeps a working copy of the four avatar-list preferences. initialize_before_first_update loads
 * each one from PlayerPrefs with its default. The click handlers change only that copy and redraw
 * the labels. on_click_ok writes and saves all four, closes the panel and then runs the callback.
 * Cancel writes nothing, so any edits made since opening are dropped.
 */
using UnityEngine;

/// <summary>
/// How the owned avatars are listed: sorted by grade, level or enchant step, in which order,
/// grouped or not, as icons or in detail. OK saves the choice and tells the caller; Cancel keeps
/// the saved one.
/// </summary>
public class ui_panel_avatar_info_option : ui_panel_base
{
	public UILabel _label_sort_by;
	public UILabel _label_sort_order;
	public UILabel _label_grouping;
	public UILabel _label_list_type;

	query_empty _callback;
	mgr_gui.e_ui_panel_type _from;
	e_avatar_sort_by _sort_by;
	e_sort_order _sort_order;
	/// <summary>
	/// Grouping is kept as the stored int: nonzero means grouped, and the default is 1.
	/// </summary>
	int _grouping;
	e_avatar_list_type _list_type;

	public void initialize_before_first_update(query_empty p_callback, mgr_gui.e_ui_panel_type p_from)
	{
		_callback = p_callback;
		_from = p_from;
		// These defaults match those in ui_panel_avatar_info.get_sorted_avatar_list, so with
		// nothing saved the panel shows the order that list uses.
		_sort_by = (e_avatar_sort_by)PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_sort_by, (int)e_avatar_sort_by.grade);
		_sort_order = (e_sort_order)PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_sort_order, (int)e_sort_order.descending);
		_grouping = PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_sort__grouping, 1);
		_list_type = (e_avatar_list_type)PlayerPrefs.GetInt(Constant.Logic._prefkey__avatar_list_type, (int)e_avatar_list_type.normal);
		update_ui();
	}

	void update_ui()
	{
		_label_sort_by.text = _sort_by.ToString();
		_label_sort_order.text = _sort_order.ToString();
		_label_grouping.text = 0 != _grouping ? "grouping" : "no grouping";
		_label_list_type.text = _list_type.ToString();
	}

	public void on_click_sort_by(e_avatar_sort_by p_sort_by)
	{
		_sort_by = p_sort_by;
		update_ui();
	}

	public void on_click_sort_order(e_sort_order p_sort_order)
	{
		_sort_order = p_sort_order;
		update_ui();
	}

	public void on_click_grouping()
	{
		// Any nonzero value becomes 0 and 0 becomes 1, so a stored 5 toggles to 0.
		_grouping = 0 != _grouping ? 0 : 1;
		update_ui();
	}

	public void on_click_list_type(e_avatar_list_type p_list_type)
	{
		_list_type = p_list_type;
		update_ui();
	}

	public void on_click_ok()
	{
		PlayerPrefs.SetInt(Constant.Logic._prefkey__avatar_sort_by, (int)_sort_by);
		PlayerPrefs.SetInt(Constant.Logic._prefkey__avatar_sort_order, (int)_sort_order);
		PlayerPrefs.SetInt(Constant.Logic._prefkey__avatar_sort__grouping, _grouping);
		PlayerPrefs.SetInt(Constant.Logic._prefkey__avatar_list_type, (int)_list_type);
		PlayerPrefs.Save();
		request_finish();
		// The callback runs after the prefs are written, so a caller that re-sorts reads the new
		// choice.
		if (null != _callback)
		{
			_callback();
		}
	}

	public void on_click_cancel()
	{
		request_finish();
	}
}
