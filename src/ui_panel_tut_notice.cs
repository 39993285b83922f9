/*
 * Tutorial message panel that shows the table string for message_id. start_panel sets the depth
 * and fills the text. When _finish_time is positive, it also starts a timer that requests the
 * finish after that many seconds. Like the click tutorial, it checks the tween fields and finishes
 * at once if one is missing. end_panel calls finish directly, and finish switches off the camera's
 * render-to-texture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FenteRio;

public class ui_panel_tut_notice : ui_panel_base
{
	public UILabel _lbl_message;
	
	public int message_id;
	
	public float _finish_time;
		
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
	}
	
	IEnumerator checkfinishTime()
	{
		yield return new WaitForSeconds(_finish_time);
		
		request_finish();
	}
	
	public void set_text()
	{
		_lbl_message.text = table_string.singleton.get_string_by_key(message_id);
	}
	
	public override void start_panel() 
	{
		int popup_depth = 15;
		mgr_gui.adjust_depth(gameObject, popup_depth);
		
		if(_finish_time > 0.0f)
		{
			// The timer is started by name. Its request_finish sets the flag that the base update
			// loop turns into end_panel, and so into finish.
			StartCoroutine("checkfinishTime");
		}
		
		set_text();
		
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
		mgr_gui.singleton._pl_tut_notice = this;
	    base.start();
	}
	
	public override void finish()
	{
		dh_camera cam = mgr_loader.singleton._dh_cam;

		if(cam != null)
		{
			cam.set_active_rtt(false);
		}
		
	    base.finish();
	}
}
