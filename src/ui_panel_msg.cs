using UnityEngine;

/// <summary>
/// The popup: a message with a button set by e_ui_msg. OK and Cancel call the receiver's method
/// by name, then the popup hides unless that event is locked. A typed popup keeps its type taken
/// in mgr_gui until it closes; an indexed one frees its id.
/// </summary>
public class ui_panel_msg : ui_panel_base
{
	public UILabel m_lbl_title;
	public UILabel m_lbl_msg;
	public UILabel m_lbl_ok;
	public UILabel m_lbl_cancel;
	public GameObject m_btn_ok;
	public GameObject m_btn_cancel;

	public int m_index = -1;
	public e_ui_msg_type m_type = e_ui_msg_type._e_invalid;
	public e_ui_msg m_e_msg = e_ui_msg._e_none;

	public GameObject m_receiver;
	public string m_callback_ok;
	public string m_callback_cancel;

	private bool _b_loader;
	private bool _b_process;
	private bool _b_use_custom_depth;
	private bool[] _lock_evt_hide = new bool[(int)e_msg_event._e_max];
	private float _t_auto_destroy;
	private query_empty _expire_callback;

	void Update()
	{
		if (_t_auto_destroy <= 0f)
		{
			return;
		}

		_t_auto_destroy -= Time.deltaTime;
		if (_t_auto_destroy > 0f)
		{
			return;
		}

		release();
		if (null != _expire_callback)
		{
			_expire_callback();
		}
		send_callback(m_callback_ok);
		hide_msg();
	}

	public void show_msg(e_ui_msg p_type)
	{
		m_e_msg = p_type;
		bool _ok = p_type == e_ui_msg._e_ok || p_type == e_ui_msg._e_ok_cancel || p_type == e_ui_msg._e_yes_no || p_type == e_ui_msg._e_regen || p_type == e_ui_msg._e_input;
		bool _cancel = p_type == e_ui_msg._e_cancel || p_type == e_ui_msg._e_ok_cancel || p_type == e_ui_msg._e_yes_no || p_type == e_ui_msg._e_regen || p_type == e_ui_msg._e_input;
		if (null != m_btn_ok) m_btn_ok.SetActive(_ok && !_b_process);
		if (null != m_btn_cancel) m_btn_cancel.SetActive(_cancel && !_b_process);

		gameObject.SetActive(true);
		start_panel();
	}

	public void set_message(string p_msg)
	{
		if (null != m_lbl_msg) m_lbl_msg.text = p_msg;
	}

	public void set_text_notice_and_btn(e_ui_msg p_type, string p_title, string p_ok, string p_cancel)
	{
		if (null != m_lbl_title) m_lbl_title.text = p_title;
		if (null != m_lbl_ok) m_lbl_ok.text = p_ok;
		if (null != m_lbl_cancel) m_lbl_cancel.text = p_cancel;
		show_msg(p_type);
	}

	/// <summary>
	/// The event still calls its receiver, but the popup stays.
	/// </summary>
	public void set_lock_evt_hide(e_msg_event p_evt)
	{
		_lock_evt_hide[(int)p_evt] = true;
	}

	public void set_ui_process()
	{
		_b_process = true;
	}

	public void set_loader(bool p_loader)
	{
		_b_loader = p_loader;
	}

	public void set_use_custon_depth(bool p_use)
	{
		_b_use_custom_depth = p_use;
	}

	public void set_auto_destroy(float p_time, query_empty p_expire_callback)
	{
		_t_auto_destroy = p_time;
		_expire_callback = p_expire_callback;
	}

	public void on_ok()
	{
		if (m_lock_button) return;
		if (!_lock_evt_hide[(int)e_msg_event._e_ok]) release();
		send_callback(m_callback_ok);
		if (!_lock_evt_hide[(int)e_msg_event._e_ok]) hide_msg();
	}

	public void on_cancel()
	{
		if (m_lock_button) return;
		if (!_lock_evt_hide[(int)e_msg_event._e_cancel]) release();
		send_callback(m_callback_cancel);
		if (!_lock_evt_hide[(int)e_msg_event._e_cancel]) hide_msg();
	}

	private void send_callback(string p_callback)
	{
		if (null != m_receiver && !string.IsNullOrEmpty(p_callback))
		{
			m_receiver.SendMessage(p_callback, SendMessageOptions.DontRequireReceiver);
		}
	}

	public void hide_msg()
	{
		release();
		request_finish();
	}

	// The popup's type and id are free again as soon as it closes, before its callback, so the
	// popup that the callback or the next action asks for shows.
	private void release()
	{
		if (null == mgr_gui.singleton) return;
		if (m_type != e_ui_msg_type._e_invalid && mgr_gui.singleton.m_dic_type_msg.ContainsKey(m_type) && mgr_gui.singleton.m_dic_type_msg[m_type] == this)
		{
			mgr_gui.singleton.remove_type_msg(m_type);
		}
		if (m_index != -1)
		{
			mgr_gui.singleton.remove_msg_by_index(m_index);
			if (mgr_gui.singleton.m_cur_msg_id == m_index) mgr_gui.singleton.m_cur_msg_id = -1;
		}
	}

	public override void finish()
	{
		release();
		base.finish();
	}
}
