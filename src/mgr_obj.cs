using UnityEngine;

/// <summary>
/// The game's characters and the player's own control.
/// </summary>
public class mgr_obj : MonoBehaviour
{
	public obj_control _ctl_self;
	public bool _b_view_hud_char_info = true;
	public bool _b_view_main_char_info_3d = false;
	public bool _b_active_char_ui_info = true;

	private static mgr_obj m_singleton = null;

	public static mgr_obj singleton
	{
		get
		{
			return m_singleton;
		}
	}

	void Awake()
	{
		m_singleton = this;
	}

	public obj_control get_self_control()
	{
		return _ctl_self;
	}

	public void view_hud_char_info(bool p_val)
	{
		_b_view_hud_char_info = p_val;
	}

	public void view_main_char_info_3d(bool p_val)
	{
		_b_view_main_char_info_3d = p_val;
	}

	public void active_char_ui_info(bool p_val)
	{
		_b_active_char_ui_info = p_val;
	}
}
