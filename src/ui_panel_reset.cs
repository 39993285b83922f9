using UnityEngine;

public class ui_panel_reset : MonoBehaviour 
{
    public float _t_hold = 3.0f;
    private float _t_cur = 0.0f;
    private bool _b_restart = false;
	// Use this for initialization
	void Awake () 
    {
	    
	}
	
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
        // The flag makes the restart request happen only once.
        if (_b_restart)
        {
            return;
        }

        _t_cur += Time.deltaTime;
        // Restart is requested on the first frame after _t_hold seconds, 3 s by default.
        if (_t_cur > _t_hold)
        {
            mgr_reset.singleton.request_restart();
            _b_restart = true;
            _t_cur = 0.0f;
        }
	}
}
