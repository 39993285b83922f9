using UnityEngine;

/// <summary>
/// A test scene's rule: its follow camera and the character it shows.
/// </summary>
public class mgr_rule : MonoBehaviour
{
	public dh_camera _dh_cam;
	public obj_container _test_con;
}
