using UnityEngine;

/// <summary>
/// What screens leave for others to read: the screen the player is on.
/// </summary>
public class mgr_blackboard : MonoBehaviour
{
	public ui_panel_info _save_pl_info = new ui_panel_info();
	public bool _b_calc_fov = true;	// sight ranges are worked out; a quest step may turn it off

	private static mgr_blackboard m_singleton = null;

	public static mgr_blackboard singleton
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

	public void set_calc_fov(bool p_val)
	{
		_b_calc_fov = p_val;
	}
}
