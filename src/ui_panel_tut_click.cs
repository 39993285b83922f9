/*
 * Tutorial overlay that points at one control of another panel. set_info stores the owner and
 * condition and hooks the owner's _callback, so the owner's on_callback marks the condition
 * complete. Update asks the owner for the transform matching the condition code. Once one is
 * found, it moves and shows the indicator and stops searching. Control input is locked in Start
 * and released in request_finish. start_panel skips the base fade tween and finishes at once if a
 * required tween is missing; otherwise it starts directly.
 */
using UnityEngine;
using FenteRio;

public class ui_panel_tut_click : ui_panel_base 
{

	
	public GameObject _ui_index;
	
	public qt_condi _condi;
	
	public ui_panel_base _pl_ui;
	
	public Transform _tf_target;
	
	public bool _b_select_target;
	
	void Awake () 
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		mgr_input.singleton.set_lock_control(true);
	}

	// Update is called once per frame
	void Update () 
	{
		if(_b_select_target)
		{
			return;
		}
		
		if(_pl_ui != null && _condi != null)
		{
			_tf_target = _pl_ui.get_ui_tf_by_index(_condi._code);
			
			
			if(_tf_target != null)
			{
				_ui_index.transform.position = _tf_target.position;
				_ui_index.SetActive(true);
				
				_b_select_target = true;
			}
		}
	}
	
	
	public void set_info(ui_panel_base p_owner, qt_condi p_condi)
	{
		Debug.Log("ui_panel_tut_click : set_info");
		_pl_ui = p_owner;
		
		_condi = p_condi;
		
		
		// The owner's click (on_callback) completes the condition.
		_pl_ui._callback = query_ui;
		
	}
	
	public void query_ui(ui_panel_base p_ui)
	{
		if(_condi != null)
		{
			_condi._complete = true;
		}
	}
	
	public void set_text()
	{
		
	}
	
	public override void start_panel() 
	{
		int popup_depth = 15;
		mgr_gui.adjust_depth(gameObject, popup_depth);
		
		if(null == m_tw_end_alpha)
		{
			finish();
			return ;
		}

		if(null == m_tw_start_scale)
		{
			finish();
			return ;
		}
		
		start();
	}
	
	public override void request_finish()
	{
		mgr_input.singleton.set_lock_control(false);
		base.request_finish();
	}
	
	public override void end_panel()
	{
		if(null == m_tw_end_alpha)
		{
			finish();
			return ;
		}

		if(null == m_tw_start_scale)
		{
			finish();
			return ;
		}
		
		finish();
	}
	
	public override void start()
	{
		mgr_gui.singleton._pl_tut_click = this;
		base.start();
	}
	
	public override void finish()
	{
		
		// If the loader's camera exists, its render-to-texture is switched off before the base
		// removes the panel and destroys it.
		dh_camera cam = mgr_loader.singleton._dh_cam;
		
		if(cam != null)
		{
			cam.set_active_rtt(false);
		}
		
		base.finish();
	}
}
