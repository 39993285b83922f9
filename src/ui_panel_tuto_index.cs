using UnityEngine;

/// <summary>
/// The tutorial's pointer on a lobby panel: it sits on the transform the panel gives for the
/// condition's code, and the panel's click completes the condition.
/// </summary>
public class ui_panel_tuto_index : ui_panel_base
{
	public override string type() { return type_name(); }

	public static string type_name() { return "pl_tuto_index"; }

	public GameObject _ui_index;
	public qt_condi _condi;
	public ui_panel_base _pl_ui;
	public Transform _tf_target;

	void Update()
	{
		if (null == _pl_ui || null == _condi || null == _ui_index)
		{
			return;
		}
		// The target is asked each frame: the panel may build it late or move it.
		_tf_target = _pl_ui.get_ui_tf_by_index(_condi._code);
		_ui_index.SetActive(null != _tf_target);
		if (null != _tf_target)
		{
			_ui_index.transform.position = _tf_target.position;
		}
	}

	/// <summary>
	/// Called each frame while the condition waits; a new panel or condition moves the pointer.
	/// </summary>
	public void set_info(ui_panel_base p_owner, qt_condi p_condi)
	{
		if (_pl_ui == p_owner && _condi == p_condi)
		{
			return;
		}
		_pl_ui = p_owner;
		_condi = p_condi;
		_pl_ui._callback = query_ui;
	}

	public void query_ui(ui_panel_base p_ui)
	{
		if (null != _condi)
		{
			_condi._complete = true;
		}
		request_finish();
	}

	public override void start_panel()
	{
		mgr_gui.adjust_depth(gameObject, 15);
		start();
	}

	public override void finish()
	{
		if (null != _pl_ui && _pl_ui._callback == (query_ui)query_ui)
		{
			_pl_ui._callback = null;
		}
		base.finish();
	}
}
