/*
 * Switches the camera between a close and a far setup when a button is pressed, and locks input
 * until the button is released. Each press sets the follow distance and height on _dh_cam and
 * moves the target camera to _v_zoom_cam or _v_def_cam, then flips _b_zoom.
 */
using UnityEngine;

public class test_zoom_in_out : MonoBehaviour 
{
	# region member variable
	public bool _b_zoom = false;
    public Vector3 _v_zoom_cam = Vector3.zero;
    public Vector3 _v_def_cam = Vector3.zero;
	# endregion member variable

	# region unity function
	// Use this for initialization
	void Start () 
	{
	}
	
    // Update is called once per frame
	void Update () 
	{
	}
	# endregion unity function

	# region member function
	void on_press_zoom_in_out()
	{
        mgr_rule _mgr_rule = mgr_loader.singleton._mgr_rule;
        if (null == _mgr_rule)
        {
            return;
        }
		if( false == _b_zoom)
		{
            // The zoomed setup is distance 5 and height 2.5, compared with 9 and 8 for the default
            // setup.
            _mgr_rule._dh_cam.m_distance = 5.0f;
            _mgr_rule._dh_cam.m_height = 2.5f;
            if (null != _mgr_rule._test_con.get_target_camera())
            {
                _mgr_rule._test_con.get_target_camera().localPosition = _v_zoom_cam;
            }
			_b_zoom = true;
		}
		else
		{
            _mgr_rule._dh_cam.m_distance = 9.0f;
            _mgr_rule._dh_cam.m_height = 8.0f;
            if (null != _mgr_rule._test_con.get_target_camera())
            {
                _mgr_rule._test_con.get_target_camera().localPosition = _v_def_cam;
            }
			_b_zoom = false;
		}

        // Input stays locked until on_release_zoom_in_out clears the flag.
        if (null != mgr_input.singleton)
        {
            mgr_input.singleton._lock = true;
        }
	}
	void on_release_zoom_in_out()
	{
        if (null != mgr_input.singleton)
        {
            mgr_input.singleton._lock = false;
        }
	}
	# endregion member function
}
