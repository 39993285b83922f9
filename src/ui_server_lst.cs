using System.Collections.Generic;
using System.Text;
using FenteRio;
using UnityEngine;

/// <summary>
/// The game servers, a page of _item at a time; choosing one by its place on the page selects it.
/// </summary>
public class ui_server_lst : MonoBehaviour
{
	public UILabel _lbl_list;
	public UILabel _lbl_page;
	public int _page = 0;

	private ui_panel_select_server _panel;

	public void set_info(ui_panel_select_server p_panel)
	{
		_panel = p_panel;
		_page = 0;
		refresh();
	}

	int page_count()
	{
		return (service_info.singleton._st_gsg_info_list.Count + _panel._item - 1) / _panel._item;
	}

	void refresh()
	{
		List<service_info.st_gsg_info> _lst = service_info.singleton._st_gsg_info_list;
		StringBuilder _sb = new StringBuilder();
		for (int _i = _page * _panel._item; _i < _lst.Count && _i < (_page + 1) * _panel._item; ++_i)
		{
			_sb.Append(server_text(_lst[_i])).Append('\n');
		}
		_lbl_list.text = _sb.ToString().TrimEnd('\n');
		_lbl_page.text = string.Format("{0}/{1}", _page + 1, page_count());
	}

	public void on_next_page()
	{
		if (_page + 1 < page_count())
		{
			++_page;
			refresh();
		}
	}

	public void on_prev_page()
	{
		if (_page > 0)
		{
			--_page;
			refresh();
		}
	}

	public void on_select(int p_idx)
	{
		List<service_info.st_gsg_info> _lst = service_info.singleton._st_gsg_info_list;
		int _i = _page * _panel._item + p_idx;
		if (p_idx >= 0 && p_idx < _panel._item && _i < _lst.Count)
		{
			select(_panel, _lst[_i]);
		}
	}

	/// <summary>
	/// "3. name (FULL)", or empty when there is no server.
	/// </summary>
	public static string server_text(service_info.st_gsg_info p_info)
	{
		if (null == p_info)
		{
			return string.Empty;
		}
		return string.Format("{0}. {1} ({2})", p_info._code, p_info._name, p_info._status);
	}

	/// <summary>
	/// A full server is refused; so is one under maintenance, which keeps FULL (its status is not
	/// sent).
	/// </summary>
	public static void select(ui_panel_select_server p_panel, service_info.st_gsg_info p_info)
	{
		if (null == p_info || "FULL" == p_info._status)
		{
			return;
		}
		mgr_gui.singleton._sel_gsg_info = p_info;
		p_panel.on_select_pre_server();
	}
}
