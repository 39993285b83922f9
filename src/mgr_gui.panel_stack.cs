using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The panel registry (panels by type name, in the order they started), popup depths, and the
/// panel stack: a stacked panel is opened through its stack data, closes when a deeper one opens,
/// and is opened again by its data on the way back.
/// </summary>
public partial class mgr_gui : MonoBehaviour
{
	public enum e_ui_panel_type
	{
		none,
		avatar_info_final,
		world_map_new,
		adventure,
		ranking,
		crusader,
		dungeon_ready,
		training_area,
		training_area_select_difficulty,
		user_levelup,
		avatar_list_normal,
		avatar_list_detail,
		collection,
		arena,
		arena_history,
	}

	public class panel_stack_data
	{
		public e_ui_panel_type _panel_type;
		public object[] _parameters;
		public query_request_panel_inner _query_request_panel_inner;
		public ui_panel_base _panel;
	}

	private void initialize_awake_bocos()
	{
		_dic_pl_gui = new Dictionary<string, ui_panel_base>();
		_lst_pl_stack = new List<ui_panel_base>();
		_current_ui_stack = new List<panel_stack_data>();
	}

	public void add_ui_pl(ui_panel_base p_panel)
	{
		_lst_pl_stack.Remove(p_panel);
		_lst_pl_stack.Add(p_panel);
		_pl_current = p_panel;

		string _type = p_panel.type();
		if (!string.IsNullOrEmpty(_type))
		{
			_dic_pl_gui[_type] = p_panel;
		}
	}

	public void remove_ui_pl(ui_panel_base p_panel)
	{
		_lst_pl_stack.Remove(p_panel);
		_pl_current = _lst_pl_stack.Count > 0 ? _lst_pl_stack[_lst_pl_stack.Count - 1] : null;

		string _type = p_panel.type();
		if (!string.IsNullOrEmpty(_type) && _dic_pl_gui.ContainsKey(_type) && _dic_pl_gui[_type] == p_panel)
		{
			_dic_pl_gui.Remove(_type);
		}
	}

	public ui_panel_base get_ui_pl(string p_type)
	{
		ui_panel_base _panel = null;
		if (_dic_pl_gui.TryGetValue(p_type, out _panel) && null != _panel)
		{
			return _panel;
		}
		return null;
	}

	/// <summary>
	/// A depth above every stacked panel and open popup; p_add lifts it further.
	/// </summary>
	public int get_popup_depth_front(int p_add = 0)
	{
		return _popup_depth + (_current_ui_stack.Count + m_dic_type_msg.Count + m_dic_msg.Count) * _popup_depth_mul + p_add;
	}

	public int get_popup_depth()
	{
		return get_popup_depth_front(0);
	}

	/// <summary>
	/// The depth of the next stacked panel.
	/// </summary>
	public int get_popup_depth_normal(int p_add)
	{
		return (_current_ui_stack.Count + 1) * _depth_mul + p_add;
	}

	/// <summary>
	/// Puts a panel on the stack and opens it through p_inner, which creates the panel and sets
	/// the data's _panel.
	/// </summary>
	public panel_stack_data request_panel_stack(e_ui_panel_type p_type, query_request_panel_inner p_inner, params object[] p_parameters)
	{
		panel_stack_data _data = new panel_stack_data();
		_data._panel_type = p_type;
		_data._query_request_panel_inner = p_inner;
		_data._parameters = p_parameters;
		_current_ui_stack.Add(_data);
		p_inner(_data, false);
		return _data;
	}

	private panel_stack_data get_top_panel_stack_data()
	{
		return _current_ui_stack.Count > 0 ? _current_ui_stack[_current_ui_stack.Count - 1] : null;
	}

	public panel_stack_data get_panel_stack_data_with_panel_type(e_ui_panel_type p_type)
	{
		foreach (panel_stack_data _data in _current_ui_stack)
		{
			if (_data._panel_type == p_type)
			{
				return _data;
			}
		}
		return null;
	}

	public bool ui_panel_type_is_in_stack(e_ui_panel_type p_type)
	{
		return null != get_panel_stack_data_with_panel_type(p_type);
	}

	/// <summary>
	/// The current panel closes for a deeper one; its data stays on the stack.
	/// </summary>
	public void request_finish_current_ui_panel__step_into()
	{
		panel_stack_data _top = get_top_panel_stack_data();
		if (null == _top || null == _top._panel)
		{
			return;
		}
		_top._panel.request_finish();
		_top._panel = null;
	}

	/// <summary>
	/// The current panel closes and leaves the stack; the one below opens again.
	/// </summary>
	public void request_finish_current_ui_panel__to_back()
	{
		panel_stack_data _top = get_top_panel_stack_data();
		if (null == _top)
		{
			return;
		}
		_current_ui_stack.Remove(_top);
		if (null != _top._panel)
		{
			_top._panel.request_finish();
		}

		panel_stack_data _back = get_top_panel_stack_data();
		if (null != _back && null == _back._panel)
		{
			_back._query_request_panel_inner(_back, true);
		}
	}

	/// <summary>
	/// The back key: the open panel's own on_back first, then the stacked panel goes back when it
	/// allows it. False when neither takes it, so the key asks to quit.
	/// </summary>
	public bool request_ui_pl_back()
	{
		if (null != _pl_current && _pl_current.on_back())
		{
			return true;
		}
		panel_stack_data _top = get_top_panel_stack_data();
		if (null == _top)
		{
			return false;
		}
		if (null != _top._panel && !_top._panel.is_able_to_go_back())
		{
			return true;
		}
		request_finish_current_ui_panel__to_back();
		return true;
	}

	public void request_esc()
	{
		request_quit_application();
	}

	public float get_screen_ratio()
	{
		return _screen_ratio;
	}

	public void request_terms_of_use()
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_termsofuse", e_ui_anchor._e_center);
		any.GetComponent<ui_panel_termsofuse>().start_panel();
	}

	/// <summary>
	/// The reset screen: after its wait the game restarts from its start scene.
	/// </summary>
	public void request_reset()
	{
		create_ui_by_path("res_ui_base/panel/panel_reset", e_ui_anchor._e_center);
	}

	/// <summary>
	/// The notices of the day, each in a web view.
	/// </summary>
	public void request_notice()
	{
		GameObject any = create_ui_by_path("res_ui_base/panel/panel_notice", e_ui_anchor._e_center);
		any.GetComponent<ui_panel_notice>().start_panel();
	}
}
