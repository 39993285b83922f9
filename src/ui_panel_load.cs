using UnityEngine;

/// <summary>
/// The loading screen: the file being loaded and a progress bar; when it finishes it answers the
/// caller's query. The first load after login reads the player's state from the server and then
/// opens the lobby.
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
	public bool _b_ctl_quest;		// the quest holds the load until it says continue
	public bool _b_ctl_continue;
	public query_empty _query_compl;

	public void initialize_before_first_update(load_type p_type)
	{
		_load_type = p_type;
	}

	public override void start()
	{
		mgr_gui.singleton._pl_load = this;
		base.start();
		if (load_type.first == _load_type)
		{
			mgr_gui.singleton.set_load_progress("user", 0f);
			FenteRio.web.singleton.send_select_user_info_by_account_id_req(on_user_info);
		}
	}

	/// <summary>
	/// An error is shown by the web and the load stays.
	/// </summary>
	private void on_user_info(object[] p_parameters)
	{
		if (false == (bool)p_parameters[0])
		{
			return;
		}
		mgr_gui.singleton.set_load_progress("lobby", 1f);
		mgr_gui.singleton.complete_enter_game();
		mgr_obj.singleton.create_self_control();
		mgr_loader.singleton.create_lobby_3d();
		mgr_gui.singleton.request_main();
		mgr_gui.singleton.complete_load(false);
	}

	public void set_load_file(string p_name)
	{
		m_lbl_file.text = p_name;
	}

	public void set_pb_value(float p_val)
	{
		m_pb_load.value = p_val;
	}

	public override void request_finish()
	{
		if (_b_ctl_quest && !_b_ctl_continue)
		{
			return;
		}
		base.request_finish();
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
