using UnityEngine;

/// <summary>
/// The scene's cameras: the render-to-texture camera that draws 3D figures into UI panels is
/// switched on and off here.
/// </summary>
public class dh_camera : MonoBehaviour
{
	public Camera _cam_rtt;
	/// <summary>
	/// The follow view: how far behind and how high above its target.
	/// </summary>
	public float m_distance = 9.0f;
	public float m_height = 8.0f;
	public Camera _camera;
	public obj_container _follow;

	public void set_active_rtt(bool p_active)
	{
		if (null != _cam_rtt)
		{
			_cam_rtt.enabled = p_active;
		}
	}

	public void set_follow(obj_container p_con)
	{
		_follow = p_con;
	}

	/// <summary>
	/// Behind and above the followed character, looking at it.
	/// </summary>
	void LateUpdate()
	{
		if (null == _follow)
		{
			return;
		}
		Vector3 _v_target = _follow.get_pos();
		transform.position = _v_target - _follow.transform.forward * m_distance + Vector3.up * m_height;
		transform.LookAt(_v_target);
	}
}
