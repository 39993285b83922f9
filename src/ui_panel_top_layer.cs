using UnityEngine;

/// <summary>
/// Locks input control while pressed and unlocks it on release. Each call does nothing when
/// mgr_input is absent.
/// </summary>
public class ui_panel_top_layer : MonoBehaviour
{
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    public void on_press()
    {
        if (null != mgr_input.singleton)
        {
            mgr_input.singleton.set_lock_control(true);
        }
    }

    public void on_release()
    {
        if (null != mgr_input.singleton)
        {
            mgr_input.singleton.set_lock_control(false);
        }
    }
}
