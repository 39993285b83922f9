using UnityEngine;

/// <summary>
/// A lobby hero's close-up: the hero's name, class and level over the camera's close view; exit
/// goes back to the lobby.
/// </summary>
public class ui_panel_lobbyhero_info : ui_panel_base
{
	public UILabel _lbl_name;
	public UILabel _lbl_level;
	public obj_container _obj_container;
	/// <summary>
	/// The avatar id the panel shows.
	/// </summary>
	public ulong _resultcode;

	public override void start_panel()
	{
		_resultcode = (ulong)_obj_container._char._id_avatar;
		_lbl_name.text = _obj_container._char.get_name();
		_lbl_level.text = "Lv " + _obj_container.get_avatar_level();
		base.start_panel();
	}

	/// <summary>
	/// The lobby's main UI comes back.
	/// </summary>
	public void on_active_main()
	{
		mgr_gui.singleton.set_active_lobby_main_ui(true);
		obj_control _control = mgr_obj.singleton.get_self_control();
		if (null != _control)
		{
			_control.set_uichar_3d_team(true);
		}
	}

	/// <summary>
	/// Back: the camera returns to the lobby's view, orbit ends and the panel closes.
	/// </summary>
	public void on_exit()
	{
		mgr_input.singleton.obj_aniheroCamera.on_backup(_obj_container);
		mgr_input.singleton.obj_aniheroCamera.on_back();
		mgr_input.singleton.set_orbit(false);
		mgr_gui.singleton._pl_lobbyhero_info = null;
		finish();
	}

	public override bool on_back()
	{
		on_exit();
		return true;
	}
}
