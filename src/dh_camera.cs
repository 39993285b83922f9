using UnityEngine;

/// <summary>
/// The scene's cameras: the render-to-texture camera that draws 3D figures into UI panels is
/// switched on and off here.
/// </summary>
public class dh_camera : MonoBehaviour
{
	public Camera _cam_rtt;

	public void set_active_rtt(bool p_active)
	{
		if (null != _cam_rtt)
		{
			_cam_rtt.enabled = p_active;
		}
	}
}
