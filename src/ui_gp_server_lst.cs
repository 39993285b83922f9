/*
 * Shows one row of server names from service_info and passes a click in that row to the panel;
 * set_idx must run before on_select.
 */
using System.Collections.Generic;
using FenteRio;
using UnityEngine;

/// <summary>
/// One row of the wrapped server list: the servers of row _row, _item of them.
/// </summary>
public class ui_gp_server_lst : MonoBehaviour
{
	public UILabel _lbl_row;
	public GameObject _obj_selected;
	public int _row;

	private ui_panel_select_server _panel;

	public void set_idx(int p_row, ui_panel_select_server p_panel)
	{
		_row = p_row;
		_panel = p_panel;
		List<service_info.st_gsg_info> _lst = service_info.singleton._st_gsg_info_list;
		List<string> _names = new List<string>();
		// Row r covers indices r*_item to (r+1)*_item-1, cut off at the end of the list. With
		// _item 4 and 10 servers, row 2 shows servers 8 and 9.
		for (int _i = _row * _panel._item; _i < _lst.Count && _i < (_row + 1) * _panel._item; ++_i)
		{
			_names.Add(ui_server_lst.server_text(_lst[_i]));
		}
		_lbl_row.text = string.Join("\n", _names.ToArray());
	}

	public void set_active_selected(bool p_val)
	{
		_obj_selected.SetActive(p_val);
	}

	public void on_select(int p_idx)
	{
		List<service_info.st_gsg_info> _lst = service_info.singleton._st_gsg_info_list;
		int _i = _row * _panel._item + p_idx;
		// A click outside the row or past the end of the list does nothing.
		if (p_idx >= 0 && p_idx < _panel._item && _i < _lst.Count)
		{
			_panel.set_active_selected(false);
			set_active_selected(true);
			ui_server_lst.select(_panel, _lst[_i]);
		}
	}
}
