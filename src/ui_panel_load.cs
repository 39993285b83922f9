using UnityEngine;

/// <summary>
/// The loading screen: the file being loaded and a progress bar; when it finishes it answers the
/// caller's query.
/// </summary>
public class ui_panel_load : ui_panel_base
{
	public enum load_type
	{
		normal,
		first,
	}

	public UILabel m_lbl_file;
	public UIProgressBar m_pb_load;

	public load_type _load_type = load_type.normal;
	public bool _b_game;
	public bool _b_ctl_quest;
	public query_empty _query_compl;

	public void initialize_before_first_update(load_type p_type)
	{
		_load_type = p_type;
	}

	public override void start()
	{
		mgr_gui.singleton._pl_load = this;
		base.start();
	}

	public void set_load_file(string p_name)
	{
		m_lbl_file.text = p_name;
	}

	public void set_pb_value(float p_val)
	{
		m_pb_load.value = p_val;
	}

	public override void finish()
	{
		if (mgr_gui.singleton._pl_load == this)
		{
			mgr_gui.singleton._pl_load = null;
		}
		if (null != _query_compl)
		{
			_query_compl();
		}
		base.finish();
	}
}
