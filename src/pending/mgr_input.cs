// Declaration of the first-commit class in mgr_input.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when mgr_input.cs comes in.
using UnityEngine;

public class mgr_input : MonoBehaviour
{
	static mgr_input m_singleton = null;
	public bool _lock;
	public bool _orbit;

	public static mgr_input singleton { get { return m_singleton; } }

	void Awake()
	{
		m_singleton = this;
	}

	public void set_lock_control(bool p_lock)
	{
		_lock = p_lock;
	}

	public void set_orbit(bool p_orbit)
	{
		_orbit = p_orbit;
	}

	public bool get_touch_screen_position(out Vector3 p_position_in_screen_space)
	{
		p_position_in_screen_space = Vector3.zero;
		if (0 == Input.touchCount)
		{
			return false;
		}
		p_position_in_screen_space = Input.GetTouch(0).position;
		return true;
	}
}
