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

	public void set_active_rtt(bool p_active)
	{
		if (null != _cam_rtt)
		{
			_cam_rtt.enabled = p_active;
		}
	}
}
